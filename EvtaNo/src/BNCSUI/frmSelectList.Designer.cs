using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
	public class frmSelectList : System.Windows.Forms.Form
	{
        short objTempState;
		#region Member Variables ---------------------------------------------------------------------

		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListBox lst;

		#endregion -----------------------------------------------------------------------------------
		#region REFRESH ------------------------------------------------------------------------------
		protected override CreateParams CreateParams
		{
			get
			{
				new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
				return cp;
			}
		}
		#endregion -----------------------------------------------------------------------------------
		#region Constructors -------------------------------------------------------------------------
        public frmSelectList()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

        }
		#endregion -----------------------------------------------------------------------------------
		#region Methods ------------------------------------------------------------------------------
        public void itmClear()
        {
            lst.Items.Clear();
        }
		#endregion -----------------------------------------------------------------------------------
		#region Events -------------------------------------------------------------------------------

        private void frmSelectList_Load(object sender, EventArgs e)
        {
            Form objFrm = (Form)this;
            clsUICommon.GetFormSettings(ref objFrm, clsConstantsEnums.EnumFormWindowType.MFPopUp);
            if (!clsVariables.dictMFForms.ContainsKey(this.Name))
            {
                clsVariables.dictMFForms.Add(this.Name, (Form)this);
                clsVariables.mfFormStack.Push((Form)this);
            }
        }
        public void fillClient(short frmType)
        {
            try
            {
                String sClient = string.Empty;
                if (frmType == System.Convert.ToInt16(clsConstantsEnums.enmfrmType.MFOrderEntry))
                {
                     objTempState = 3;// For Client ID
                     sClient = "select distinct CM_ENTITY_ID from CLIENT_MASTER where CM_ENTITY_ID LIKE '" + clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text.Trim().Replace("'", "''") + "%' AND CM_ENTITY_ID <> 'dealer'";
                }
                else if (frmType == System.Convert.ToInt16(clsConstantsEnums.enmfrmType.MFQueryWindow))
                {
                    objTempState = 1;// For Query Client Window
                    sClient = "select distinct CM_ENTITY_ID from CLIENT_MASTER where CM_ENTITY_ID LIKE '" + clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text.Trim().Replace("'", "''") + "%' AND CM_ENTITY_ID <> 'dealer'";
                }

                if (frmType == 1 || frmType == 2)
                {
                    DataTable dt = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sClient);
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            this.lst.Items.Add(dr["CM_ENTITY_ID"]).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "fillClient", ex, string.Empty,
              clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }
        public void fillScheme(short frmType)
        {
            try
            {
                String sScheme = string.Empty;
                if (frmType == System.Convert.ToInt16(clsConstantsEnums.enmfrmType.MFOrderEntry))
                {
                    objTempState = 4;// For Scheme ID
                    sScheme = "select distinct MFSM_SECURITY_ID from MF_SECURITY_MASTER where MFSM_SECURITY_ID LIKE '" + clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text.Trim().Replace("'", "''") + "%'";
                }
                else if (frmType == System.Convert.ToInt16(clsConstantsEnums.enmfrmType.MFQueryWindow))
                {
                    objTempState = 2;// For Query Scheme Window
                    sScheme = "select distinct MFSM_SECURITY_ID from MF_SECURITY_MASTER where MFSM_SECURITY_ID LIKE '" + clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text.Trim().Replace("'", "''") + "%'";
                }

                if (frmType == 1 || frmType == 2)
                {
                    DataTable dt = (DataTable)clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sScheme);
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            this.lst.Items.Add(dr["MFSM_SECURITY_ID"]).ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "fillScheme", ex, string.Empty,
             clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }

        private void lst_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                    this.Dispose();
                }
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                {
                    if (objTempState == 1)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 2)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 4)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 3)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 5)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "lst_KeyDown", ex, string.Empty,
             clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }
        private void lst_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (objTempState == 1)
                {
                    clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                    this.Close();
                    this.Dispose();
                }
                else if (objTempState == 2)
                {
                    clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text = lst.SelectedItem.ToString().Trim();
                    this.Close();
                    this.Dispose();
                }
                else if (objTempState == 4)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text = lst.SelectedItem.ToString().Trim();
                    this.Close();
                    this.Dispose();
                }
                else if (objTempState == 3)
                {
                    clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = lst.SelectedItem.ToString().Trim();
                    this.Close();
                    this.Dispose();
                }
                else if (objTempState == 5)
                {
                    clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                    this.Close();
                    this.Dispose();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "lst_MouseDoubleClick", ex, string.Empty,
             clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }

		#endregion -----------------------------------------------------------------------------------
		#region Dispose method ------------------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lst = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // lst
            // 
            this.lst.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lst.FormattingEnabled = true;
            this.lst.Location = new System.Drawing.Point(0, -1);
            this.lst.Name = "lst";
            this.lst.Size = new System.Drawing.Size(117, 104);
            this.lst.TabIndex = 0;
            this.lst.TabStop = false;
            this.lst.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lst_KeyDown);
            this.lst.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lst_MouseDoubleClick);
            // 
            // frmSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(117, 95);
            this.Controls.Add(this.lst);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSelectList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSelectList";
            this.Activated += new System.EventHandler(this.frmSelectList_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSelectList_FormClosed);
            this.Load += new System.EventHandler(this.frmSelectList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSelectList_KeyDown);
            this.ResumeLayout(false);

        }

        private void frmSelectList_Activated(object sender, EventArgs e)
        {
            try
            {
                lst.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "frmSelectList_Activated", ex, string.Empty,
             clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }

        #endregion

        private void frmSelectList_KeyDown(object sender, KeyEventArgs e)
        {
           try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                    this.Dispose();
                }
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
                {
                    if (objTempState == 1)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 2)
                    {
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 4)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 3)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                    else if (objTempState == 5)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.txtClient.Text = lst.SelectedItem.ToString().Trim();
                        this.Close();
                        this.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmSelectList", "frmSelectList_KeyDown", ex, string.Empty,
             clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.NoColor, string.Empty, clsConstantsEnums.EnumRequestType.CommonRequest);
            }
        }

        private void frmSelectList_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (objTempState == 1)
            {
                clsMain.gobjFrmMdi.gobjfrmQueryMF.txtClient.Focus();
            }
            else if (objTempState == 2)
            {
                clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Focus();
            }
            else if (objTempState == 3)
            {
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtClientId.Focus();
            }
            else if (objTempState == 4)
            {
                clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Focus();
            }
            else if (objTempState == 5)
            {
                clsMain.gobjFrmMdi.gobjfrmSwitchOrderQueryMF.txtClient.Focus();
            }
            Form _returnFocustToMainWindow = null;
            _returnFocustToMainWindow = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
            if (_returnFocustToMainWindow != null)
            {
                _returnFocustToMainWindow.Focus();
            }
        }
    }
}

/*
 * Lets a dealer pick a client from the local or remote client master and passes the chosen Id to a
 * subscriber through SetClientSent. On Load the search text, the combo, the radio buttons and the
 * type checkboxes are set while isLoaded is false. The flag is then raised and one search runs.
 * After that every filter change goes through GetClientData, which builds a DataTable.Select
 * filter in GetWhereClause and shows the matches through PopulateList. For a group order whose
 * order entry screen has ProCli set, it lists books through GetBookDetails, BookList and
 * PopulateSpread instead, writing cells directly and leaving isLoaded false. Closing saves the
 * grid's column layout, clears the shared remote flag and clears the MDI reference to this form.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using RaldeVia.MiraVex;

#endregion

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Client search dialog. Dealers filter the local or remote client master by type checkboxes
	/// and an Id or Name prefix, and raise SetClientSent with the chosen client. For a proprietary
	/// order from the order entry screen it lists the books of ClientId instead.
	/// </summary>
	public class frmClientList : System.Windows.Forms.Form
	{
		#region Delegates

		/// <summary>
		/// The argument tells the subscriber which screen the chosen ClientId is meant for.
		/// </summary>
		public delegate void SetClient(clsConstantsEnums.EnumForms penumForm);
		/// <summary>
		/// Raised only from btnOk_Click, after ClientId has been set from the active row. The
		/// argument carries no Id, so a subscriber can get the chosen client only through ClientId.
		/// </summary>
		public event SetClient SetClientSent;		

		#endregion

		#region Variables

		/// <summary>
		/// Stays false until PopulateData has set the checkboxes. Their CheckedChanged handlers
		/// call GetClientData, so this keeps them from filtering while the form is still being set
		/// up.
		/// </summary>
		private bool _isLoaded;
		/// <summary>
		/// Copied from the global flag in the constructor. When true, the local/remote choice is
		/// hidden and only FI-related types are offered.
		/// </summary>
		private bool _isFIClient;
		/// <summary>
		/// Set to true in the constructor and read only when _isFIClient is true. There it decides
		/// whether NORMAL and NR are offered beside FI.
		/// </summary>
		private bool _isNormal;

		/// <summary>
		/// Disposed in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlInput;
		private System.Windows.Forms.Label lblClientIdName;
		private System.Windows.Forms.Label lblSearchBy;
		/// <summary>
		/// Bound in PopulateSearchBy to a two-row table. Its SelectedValue chooses between the
		/// CM_ENTITY_ID and CM_NAME conditions in GetWhereClause.
		/// </summary>
		private System.Windows.Forms.ComboBox cboSearchby;
		/// <summary>
		/// The designer sets upper-case character casing, so typed text reaches the filter in
		/// capitals.
		/// </summary>
		private System.Windows.Forms.TextBox txtClientIdName;
		private System.Windows.Forms.CheckBox chkFC;
		private System.Windows.Forms.CheckBox chkNR;
		private System.Windows.Forms.CheckBox chkFI;
		private System.Windows.Forms.CheckBox chkCC;
		private System.Windows.Forms.CheckBox chkInternet;
		private System.Windows.Forms.CheckBox chkNormal;
		/// <summary>
		/// Holds search messages. A mouse move over the form's own surface clears it.
		/// </summary>
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		/// <summary>
		/// A caller can preset it before Load to seed the search text and start an Id search. Ok
		/// overwrites it with the chosen Id. In book mode it names the client whose books are
		/// listed.
		/// </summary>
		private string _clientId=string.Empty;
		/// <summary>
		/// GetBookDetails compares it with OWN, PRO and CLI-PRO to pick the book type passed to the
		/// query.
		/// </summary>
		public string _proCliValue=string.Empty;
		private System.Windows.Forms.GroupBox grpClientType;
		private System.Windows.Forms.RadioButton rdoRemoteClient;
		private System.Windows.Forms.RadioButton rdoLocalClient;
		private FarPoint.Win.Spread.FpSpread fpClientList;
		/// <summary>
		/// In client mode a DataTable is bound to it; in book mode its cells are written one by
		/// one. Its column layout is restored and saved under the ClientList key.
		/// </summary>
		private FarPoint.Win.Spread.SheetView fpClientList_Sheet1;
		private Button btnSearchInactiveClients;
        private Label lblNote;

		/// <summary>
		/// Passed through SetClientSent as the target screen. With the default FRMUPLOADQUOTE, Ok
		/// returns without raising anything. Only FRMGROUPORDER leads Load to check for book mode.
		/// </summary>
		private clsConstantsEnums.EnumForms _enumForm=clsConstantsEnums.EnumForms.FRMUPLOADQUOTE;

		#endregion

		#region Constructor

		/// <summary>
		/// Controls are created before InitializeResources, which needs the sheet to exist to load
		/// its saved column settings into it.
		/// </summary>
		public frmClientList()
		{			
			InitializeComponent();
			InitializeResources();

			// Copied from the global flag when the form is built. It decides the checkbox layout
			// in PopulateData and CheckData.
			IsFIClient=clsVariables.gstrAFI;
			IsNormal=true;			
		}

		#endregion

		#region Properties

		/// <summary>
		/// Public, so a caller can read or reset the flag that gates GetClientData and the
		/// empty-grid check in btnOk_Click.
		/// </summary>
		public bool isLoaded
		{
			get { return _isLoaded; }
			set { _isLoaded = value; }
		}
		public bool IsFIClient
		{
			get { return _isFIClient; }
			set { _isFIClient = value; }
		}
		public string ClientId
		{
			get { return _clientId; }
			set { _clientId = value; }
		}
		public bool IsNormal
		{
			get { return _isNormal; }
			set { _isNormal = value; }
		}
        public string ProCliValue
        {
            get { return _proCliValue; }
            set { _proCliValue = value; }
        }
        public clsConstantsEnums.EnumForms enumForm
		{
			get { return _enumForm; }
			set { _enumForm = value; }
		}
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get
			{
				// Only the extended style is changed. WS_EX_COMPOSITED paints the window and its
				// children double-buffered.
				new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
				System.Windows.Forms.CreateParams cp = base.CreateParams;
				// OR-ing keeps every extended style the base class already set and adds only the
				// composited flag.
				cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		#endregion

		#region Functions

		private void frmClientList_Load(object sender, System.EventArgs e)
		{
			try
			{
			    if(enumForm==clsConstantsEnums.EnumForms.FRMGROUPORDER)
                {
                    // Book mode skips PopulateData and leaves isLoaded false. Checkbox and text
                    // events then never overwrite the book list with a client search.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntry.ProCli)
                        GetBookDetails(ClientId, ProCliValue);
                    else
                    {
                        // Order matters. The checkboxes are set first, then the flag is raised,
                        // then one search runs for the final state.
                        PopulateData();
                        isLoaded = true;
                        GetClientData();
                    }
                }
                else
                {
				    PopulateData();
				    isLoaded=true;
				    GetClientData();
                }
				// Runs in both modes, after the grid has been filled.
				SettingsManager.SetFormPosition(this,clsConstantsEnums.EnumFormPosition.Center);
			}
			catch(Exception ex)
			{
				// Exceptions in this form's handlers are logged to file and not rethrown. A
				// failure therefore leaves the grid unchanged or empty while the form stays open.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"frmClientList_Load",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}		
		/// <summary>
		/// Called once from the constructor. It applies the shared window settings and then
		/// restores the saved grid columns.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
				Form frm = this;

				// Passed through a local variable because the this reference cannot be passed by
				// ref inside a class.
				clsUICommon.GetFormSettings(ref frm, clsConstantsEnums.EnumFormWindowType.FORM_WITHOUTSTATUSBAR);

                // Saved back under the same "ClientList" key when the form closes.
                SettingsManager.LoadFarPointColumnSettting(fpClientList_Sheet1, "ClientList");
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"InitializeResources",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}
		/// <summary>
		/// Public reset of the filters, matching PopulateData except that INTERNET starts unchecked
		/// here. Once isLoaded is true, each Checked change reruns the search.
		/// </summary>
		public void CheckData()
		{	
			// Set before the checkboxes. If the form was on remote, the radio handlers run once
			// isLoaded is true, and that search uses the checkbox states from before this call.
			rdoLocalClient.Checked=true;
			// FI dealers only see local clients, so the local/remote choice is hidden. When
			// IsNormal is set, NORMAL and NR are offered alongside FI; otherwise only FI is
			// offered.
			if(IsFIClient)
			{
				grpClientType.Visible=false;
				if(IsNormal)
				{
					chkFI.Checked=true;
					chkFI.Enabled=true;
					chkNormal.Checked=true;
					chkNormal.Enabled=true;
					chkNR.Checked=true;
					chkNR.Enabled=true;
					chkInternet.Checked=false;
					chkInternet.Enabled=false;
					chkCC.Checked=false;
					chkCC.Enabled=false;
					chkFC.Checked=false;
					chkFC.Enabled=false;
				}
				else
				{
					chkFI.Checked=true;
					chkFI.Enabled=true;
					chkNormal.Checked=false;
					chkNormal.Enabled=false;
					chkNR.Checked=false;
					chkNR.Enabled=false;
					chkInternet.Checked=false;
					chkInternet.Enabled=false;
					chkCC.Checked=false;
					chkCC.Enabled=false;
					chkFC.Checked=false;
					chkFC.Enabled=false;
				}
			}
			else
			{
				// Example: for a non-FI dealer only NORMAL ends up checked, so a local search
				// becomes CM_CLIENT_TYPE IN ( 'NC' ) plus any text condition.
				grpClientType.Visible=true;
				chkFI.Checked=false;
				chkFI.Enabled=false;
				chkNormal.Checked=true;
				chkNormal.Enabled=true;
				chkNR.Checked=false;
				chkNR.Enabled=true;
				chkInternet.Checked=false;
				chkInternet.Enabled=true;
				chkCC.Checked=false;
				chkCC.Enabled=true;
				chkFC.Checked=false;
				chkFC.Enabled=true;
			}

		}
		/// <summary>
		/// Load calls it while isLoaded is false. Every Checked assignment below raises a handler,
		/// but GetClientData returns without searching.
		/// </summary>
		private void PopulateData()
		{
			try
			{
				// Runs before the text box is filled. It reads ClientId itself to choose between
				// Id and Name.
				PopulateSearchBy();
				
				txtClientIdName.Text = ClientId;
				// Setting local before the first search means Load's initial list always comes
				// from the local master.
				rdoLocalClient.Checked=true;
				// Example: an FI dealer with IsNormal gets FI, NORMAL and NR checked.
				// GetWhereClause turns that into the type list 'NC','NR','FI', in its fixed order.
				if(IsFIClient)
				{
					grpClientType.Visible=false;
					if(IsNormal)
					{
						chkFI.Checked=true;
						chkFI.Enabled=true;
						chkNormal.Checked=true;
						chkNormal.Enabled=true;
						chkNR.Checked=true;
						chkNR.Enabled=true;
						chkInternet.Checked=false;
						chkInternet.Enabled=false;
						chkCC.Checked=false;
						chkCC.Enabled=false;
						chkFC.Checked=false;
						chkFC.Enabled=false;
					}
					else
					{
						chkFI.Checked=true;
						chkFI.Enabled=true;
						chkNormal.Checked=false;
						chkNormal.Enabled=false;
						chkNR.Checked=false;
						chkNR.Enabled=false;
						chkInternet.Checked=false;
						chkInternet.Enabled=false;
						chkCC.Checked=false;
						chkCC.Enabled=false;
						chkFC.Checked=false;
						chkFC.Enabled=false;
					}
				}
				
				else
				{
					// Example: the default for a non-FI dealer is NORMAL and INTERNET checked,
					// which gives CM_CLIENT_TYPE IN ( 'NC','IC' ).
					grpClientType.Visible=true;
					chkFI.Checked=false;
					chkFI.Enabled=false;
					chkNormal.Checked=true;
					chkNormal.Enabled=true;
					chkNR.Checked=false;
					chkNR.Enabled=true;
					chkInternet.Checked=true;
					chkInternet.Enabled=true;
					chkCC.Checked=false;
					chkCC.Enabled=true;
					chkFC.Checked=false;
					chkFC.Enabled=true;
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"PopulateData",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		/// <summary>
		/// Values "0" (Id) and "1" (Name) are compared as strings in GetWhereClause and
		/// cboSearchby_SelectedIndexChanged.
		/// </summary>
		private void PopulateSearchBy()
		{
			try
			{
				// A new two-column table is built on each call and replaces the combo's data
				// source.
				DataTable ldtbCombo= new DataTable();
				ldtbCombo.Columns.Add("SearchType");
				ldtbCombo.Columns.Add("SearchId");
				DataRow ldr=ldtbCombo.NewRow();				
				ldr["SearchType"]="Id";
				ldr["SearchId"]="0";			
				ldtbCombo.Rows.Add(ldr);
				ldr=ldtbCombo.NewRow();
				ldr["SearchType"]="Name";
				ldr["SearchId"]="1";			
				ldtbCombo.Rows.Add(ldr);
				
				cboSearchby.DisplayMember="SearchType";
				cboSearchby.ValueMember="SearchId";
				// DataSource is assigned after DisplayMember and ValueMember. The assignment can
				// raise SelectedIndexChanged, but that handler searches only once isLoaded is
				// true.
				cboSearchby.DataSource=ldtbCombo;
				// With no preset client the search starts by Name; with one it starts by Id.
				if(ClientId.Trim()==string.Empty)
					cboSearchby.SelectedIndex=1;
				else
					cboSearchby.SelectedIndex=0;
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"PopulateSearchBy",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		/// <summary>
		/// Does nothing until the form is loaded. Choosing remote also sets the global flag that
		/// FormClosed clears.
		/// </summary>
		private void GetClientData()
		{
			try
			{
				if(isLoaded)
				{					
					if(rdoRemoteClient.Checked == true)
					{
						clsVariables.isLoadedClientList = true;
					}
					// The filter is rebuilt from the current state of the controls on every call.
					// No earlier filter is kept.
					PopulateList(GetWhereClause());
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"GetClientData",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		/// <summary>
		/// An empty filter clears the grid's data source, and btnOk_Click then ignores Ok. Local
		/// results are copied into a four-column table so the grid shows only those columns.
		/// </summary>
		private void PopulateList(string pstrWhere)
		{
			try
			{
				// Only these four columns are copied from the local master, whatever else the
				// master holds.
				DataTable ldtbClients=new DataTable();
				DataRow[] ldrClients=null;				
				ldtbClients.Columns.Add("CM_ENTITY_ID");
				ldtbClients.Columns.Add("CM_NAME");
				ldtbClients.Columns.Add("CM_CLIENT_TYPE");
				ldtbClients.Columns.Add("EM_RLTN_MNGR");

                if(pstrWhere.Length>0)
				{
					if(rdoLocalClient.Checked==true)
                    {
                        #region Code to Display in Local Client List
                        // Select returns rows of the shared master table. They are copied into
                        // ldtbClients below, so the grid is bound to a separate table and not to
                        // the master.
                        ldrClients = clsVariables.gdtClientMaster.Select(pstrWhere);
                        #endregion
                    }
                    else
                    {
                        #region Code to Display in Remote Client List
                        // The remote branch binds the returned table directly and returns. The
                        // local copy step below is never reached for remote results.
                        DataTable ldtTableTemp = clsVariables.gdtRemoteClientMaster.Select(pstrWhere, true);

                        // The remote result is bound whole, with whatever columns it returns.
                        if (ldtTableTemp.Rows.Count > 0)
                        {
                            fpClientList_Sheet1.DataSource = ldtTableTemp;
                            ldtTableTemp = null;
                        }
                        else
                        {
                            fpClientList_Sheet1.DataSource = ldtTableTemp;
                            lblMessage.Text = "No Data Found";
                            ldtTableTemp = null;
                        }
                        return;
                        #endregion
                    }                    

					// No matching rows still binds an empty table, so the grid is emptied and the
					// message is shown.
					if(ldrClients.Length>0)
					{
						// Rows are copied in the order Select returned them.
						foreach(DataRow ldr in ldrClients)
						{
							DataRow ldrNew=ldtbClients.NewRow();
							ldrNew["CM_ENTITY_ID"]=ldr["CM_ENTITY_ID"];
							ldrNew["CM_NAME"]=ldr["CM_NAME"];
							ldrNew["CM_CLIENT_TYPE"]=ldr["CM_CLIENT_TYPE"];
							ldrNew["EM_RLTN_MNGR"]=ldr["EM_RLTN_MNGR"];
							ldtbClients.Rows.Add(ldrNew);
						}
						
                        fpClientList_Sheet1.DataSource = ldtbClients;
						// Clears an earlier No Data Found once matches exist.
						lblMessage.Text=string.Empty;
                        ldtbClients = null;
					}
					else
					{
                        fpClientList_Sheet1.DataSource = ldtbClients;
						lblMessage.Text="No Data Found";
                        ldtbClients = null;
					}
				}
				else
				{
                    // Reached when GetWhereClause returned empty. That happens when no type is
                    // checked, when a remote search has fewer than 3 characters, or when
                    // GetWhereClause failed before building any condition.
                    fpClientList_Sheet1.DataSource = null;
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"PopulateList",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}
		
		/// <summary>
		/// Builds a DataTable.Select filter. With NORMAL and INTERNET checked, an Id search and
		/// text "AB", the result is "CM_CLIENT_TYPE IN ( 'NC','IC' ) AND CM_ENTITY_ID like 'AB%'".
		/// If no type is checked it returns empty, which clears the grid.
		/// </summary>
		private string GetWhereClause()
		{
			// Starts empty. If building fails before the first condition, the returned filter is
			// empty and PopulateList clears the grid.
			string lstrWhere=string.Empty;
			try
			{
				// Single quotes are doubled so the text stays inside the quoted literal of the
				// filter expression.
				string lstrSearchText=txtClientIdName.Text.Trim().Replace("'","''");
				string lstrClientType=string.Empty;
				// Type codes are appended in a fixed order whatever the click order: NC, IC, NR,
				// FC, FI, CC. The first code has no leading comma.
				if(chkNormal.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'NC'";
					else
						lstrClientType="'NC'";
				if(chkInternet.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'IC'";
					else
						lstrClientType="'IC'";
				if(chkNR.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'NR'";
					else
						lstrClientType="'NR'";
				if(chkFC.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'FC'";
					else
						lstrClientType="'FC'";
				if(chkFI.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'FI'";
					else
						lstrClientType="'FI'";
				if(chkCC.Checked==true)
					if(lstrClientType.Length>0)
						lstrClientType+=",'CC'";
					else
						lstrClientType="'CC'";
			
				// Search text is used only when at least one type is checked.
				if(lstrClientType.Length>0)
				{
					if(rdoRemoteClient.Checked)
					{
						// Remote searches need at least 3 non-blank characters. Shorter text
						// returns an empty filter and shows a prompt.
						if(txtClientIdName.Text.Trim().Length>2)
						{
							if(lstrWhere.Length==0)
								lstrWhere="CM_CLIENT_TYPE IN ( " + lstrClientType + " )";
							else
								lstrWhere +=" AND CM_CLIENT_TYPE" + "IN ( " + lstrClientType + " )";

							if(txtClientIdName.Text.Trim().Length>0)
							{
								// Example: a Name search with text O'NE becomes CM_NAME like
								// 'O''NE%', because the quote is doubled in lstrSearchText.
								if(cboSearchby.SelectedValue.ToString()=="0")
								{
									if(lstrWhere.Length==0)
										lstrWhere="CM_ENTITY_ID like '"+ lstrSearchText + "%'";
									else
										lstrWhere +=" AND CM_ENTITY_ID like '"+ lstrSearchText + "%'";
								}
								else
								{
									if(lstrWhere.Length==0)
										lstrWhere="CM_NAME like '"+ lstrSearchText + "%'";
									else
										lstrWhere +=  " AND CM_NAME like '"+ lstrSearchText + "%'";
								}
							}
						}
						else
						{
							this.lblMessage.Visible=true;
							lblMessage.Text="Please enter at least 3 characters to search.";
							lstrWhere=string.Empty;
						}

					}
					else
					{
						if(lstrWhere.Length==0)
							lstrWhere="CM_CLIENT_TYPE IN ( " + lstrClientType + " )";
						else
							lstrWhere +=" AND CM_CLIENT_TYPE" + "IN ( " + lstrClientType + " )";

						// Local search with empty text lists every client of the checked types.
						if(txtClientIdName.Text.Trim().Length>0)
						{
							// SelectedValue is compared as a string with the SearchId values "0"
							// and "1" from PopulateSearchBy.
							if(cboSearchby.SelectedValue.ToString()=="0")
							{
								if(lstrWhere.Length==0)
									lstrWhere="CM_ENTITY_ID like '"+ lstrSearchText + "%'";
								else
									lstrWhere +=" AND CM_ENTITY_ID like '"+ lstrSearchText + "%'";
							}
							else
							{
								if(lstrWhere.Length==0)
									lstrWhere="CM_NAME like '"+ lstrSearchText + "%'";
								else
									lstrWhere +=  " AND CM_NAME like '"+ lstrSearchText + "%'";
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"GetWhereClause",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
			// If an exception is caught partway, the clause built up to that point is returned.
			return lstrWhere;
		}

        /// <summary>
        /// Relabels the client columns for books. The last column shows EM_EXCH_CLIENT_ID under
        /// "Client Id", and an empty result leaves the cleared cells with a message.
        /// </summary>
        private void BookList(string clientId,string clientType)
        {
            try
            {
                // Blanks every cell first so rows from an earlier list do not remain visible under
                // a shorter one.
                fpClientList_Sheet1.Cells[0, 0, fpClientList_Sheet1.Rows.Count - 1, fpClientList_Sheet1.Columns.Count - 1].ResetText();
                // The columns are relabeled before the empty check, so the headers read as books
                // even when nothing is found.
                DataTable ldtobj = clsBALCommon.gobjclsClientQueries.getClientListDet(clientId, clientType);
                fpClientList_Sheet1.Columns["CM_ENTITY_ID"].Label = "Book Id";
                fpClientList_Sheet1.Columns["CM_NAME"].Label = "Book Name";
                fpClientList_Sheet1.Columns["CM_CLIENT_TYPE"].Label = "Client Type";
                fpClientList_Sheet1.Columns["EM_RLTN_MNGR"].Label = "Client Id";
                // With no rows, the cells blanked above stay empty and PopulateSpread is skipped.
                if (ldtobj.Rows.Count == 0)
                {
                    lblMessage.Visible = true;
                    lblMessage.Text = "No Records Found";
                    return;
                }
                else
                    this.PopulateSpread(ldtobj);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.Name, "BookList", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        /// <summary>
        /// Only ever increases RowCount. Rows left over from a longer earlier list were already
        /// blanked by BookList.
        /// </summary>
        private void PopulateSpread(DataTable ldtobj)
        {
            try
            {
                // Writes cell text row by row instead of binding. Columns are found by name, not
                // by position.
                if (fpClientList_Sheet1.RowCount < ldtobj.Rows.Count)
                    fpClientList_Sheet1.RowCount = ldtobj.Rows.Count;
                // Example: 7 books on the designer's 5-row sheet raise RowCount to 7 and fill rows
                // 0 to 6; 3 books fill rows 0 to 2 and leave rows 3 and 4 blank.
                for (int row = 0; row < ldtobj.Rows.Count; row++)
                {
                    fpClientList_Sheet1.Cells[row, fpClientList_Sheet1.Columns["CM_ENTITY_ID"].Index].Text = ldtobj.Rows[row]["CM_ENTITY_ID"].ToString();
                    fpClientList_Sheet1.Cells[row, fpClientList_Sheet1.Columns["CM_NAME"].Index].Text = ldtobj.Rows[row]["CM_NAME"].ToString();
                    fpClientList_Sheet1.Cells[row, fpClientList_Sheet1.Columns["CM_CLIENT_TYPE"].Index].Text = ldtobj.Rows[row]["CM_CLIENT_TYPE"].ToString();
                    fpClientList_Sheet1.Cells[row, fpClientList_Sheet1.Columns["EM_RLTN_MNGR"].Index].Text = ldtobj.Rows[row]["EM_EXCH_CLIENT_ID"].ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.Name, "PopulateSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

        /// <summary>
        /// Called only from Load for a group order when the order entry screen has ProCli set. It
        /// sets the window title, hides the type filters and fills the book list.
        /// </summary>
        private void GetBookDetails(string clientId, string procli)
        {
            string clientType = string.Empty;
            try
            {
                // OWN and PRO map to "DP" and CLI-PRO maps to "CL". Any other value leaves
                // clientType empty but still queries.
                if (procli == "OWN" || procli == "PRO")
                {
                    clientType = "DP";
                    // Example: ClientId C123 with PRO gives the title "Pro : BookId C123" and the
                    // type "DP".
                    this.Text = "Pro : BookId " + clientId;
                }
                else if (procli == "CLI-PRO")
                {
                    clientType = "CL";
                    this.Text = "Cli-Pro : BookId " + clientId;
                }
                // Type filters do not apply to books, so the checkboxes are hidden.
                chkInternet.Visible = false;
                chkFI.Visible = false;
                chkCC.Visible = false;
                chkNormal.Visible = false;
                chkNR.Visible = false;
                chkFC.Visible = false;
                // BookList receives the type chosen above, which is empty for any procli value
                // other than the three handled.
                BookList(clientId, clientType);
                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.Name, "getBookDetails", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
            }
        }

		#endregion

		#region Events

		/// <summary>
		/// Fires on every key release, navigation keys included. Each release reruns a local
		/// search, and reruns a remote search once there are 3 or more characters.
		/// </summary>
		private void txtClientIdName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(rdoRemoteClient.Checked== true)
			{
				// Matches the 3-character rule in GetWhereClause. Local lists refilter on every
				// key.
				if(txtClientIdName.Text.Trim().Length>=3)
				{
					GetClientData();
				}
			}
			else
			{
				GetClientData();
			}
		}
		/// <summary>
		/// Each of the six checkbox handlers calls GetClientData. Toggling one box therefore
		/// rebuilds the whole filter from the states of all the boxes.
		/// </summary>
		private void chkNormal_CheckedChanged(object sender, System.EventArgs e)
		{
			GetClientData();
		}
		private void chkFI_CheckedChanged(object sender, System.EventArgs e)
		{
			
			GetClientData();
		}

		private void chkNR_CheckedChanged(object sender, System.EventArgs e)
		{
			
			GetClientData();
		}

		private void chkCC_CheckedChanged(object sender, System.EventArgs e)
		{
			
			GetClientData();
		}

		private void chkInternet_CheckedChanged(object sender, System.EventArgs e)
		{
			
			GetClientData();
		}
		private void chkFC_CheckedChanged(object sender, System.EventArgs e)
		{
			
			GetClientData();
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Closes through the MDI reference, which FormClosed sets to null.
				clsMain.gobjFrmMdi.gobjfrmClientList.Close();
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.Name, "btnCancel_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		/// <summary>
		/// Fires only over the form's bare surface, not over child controls such as the grid.
		/// </summary>
		private void frmClientList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lblMessage.Text=string.Empty;
		}

		private void frmClientList_Activated(object sender, System.EventArgs e)
		{
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// In client mode nothing can be picked until a filter has bound the sheet. Book
				// mode leaves isLoaded false and fills cells without binding.
				if(isLoaded && fpClientList_Sheet1.DataSource==null)
				{
					return;
				}
				// FRMUPLOADQUOTE is the default target. Ok raises nothing for it.
				if(enumForm==clsConstantsEnums.EnumForms.FRMUPLOADQUOTE)
				{
					return;
				}

				int activeRowIndex=fpClientList_Sheet1.ActiveRowIndex;
				// NonEmptyRowCount counts rows that hold any data. An empty result shows the
				// prompt instead of picking a client.
				if(fpClientList_Sheet1.NonEmptyRowCount>0)
				{
					// The client is read from the active row, even if that row is blank. If
					// SetClientSent has no subscriber, raising it throws and the exception is only
					// logged.
					ClientId=System.Convert.ToString(fpClientList_Sheet1.Cells[activeRowIndex,fpClientList_Sheet1.Columns["CM_ENTITY_ID"].Index].Value.ToString());
					SetClientSent(enumForm);
				}
				else
					lblMessage.Text="Please select a row";
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"btnOk_Click",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		private void frmClientList_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Demands full trust from the whole call stack before the override runs.
		/// </summary>
		[PermissionSet(SecurityAction.Demand, Name="FullTrust")]
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try
			{
				// The clipboard is emptied on every command key, and Ctrl+C, Ctrl+X and Ctrl+V are
				// swallowed, so client data cannot be copied in or out of this form.
				Clipboard.Clear();
				// Returning true marks the key as handled, so the focused control, the grid or the
				// text box included, never receives it.
				switch(keyData)
				{
					case Keys.Control | Keys.C :
						return true;
					case Keys.Control | Keys.X:
						return true;
					case Keys.Control | Keys.V:
                        return true;                        
				}
				// Any other command key goes through normal processing.
				return base.ProcessCmdKey (ref msg, keyData);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"ProcessCmdKey",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
				// After a logged exception the key is reported as not handled.
				return false;
			}
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			try
			{
				// KeyPreview is on, so this sees keys for the whole form. Ctrl+Tab moves to the
				// next MDI window.
				Clipboard.Clear();
				if(e.KeyCode==Keys.Tab && e.Control == true)
				{
					// NextWin gets this form's handle to find the window that follows it. The key
					// still goes to base processing afterwards.
					clsMain.gobjFrmMdi.NextWin(this.Handle);
					base.OnKeyDown(e);
				}
				else 
				{
					base.OnKeyDown(e);
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"OnKeyDown",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}
		private void frmClientList_CellDouleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			try
			{
				// A double-click is treated the same as Ok.
				btnOk_Click(sender,e);
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"frmClientList_CellDouleClick",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}

		private void cboSearchby_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Compares against the SearchId strings set in PopulateSearchBy.
				if(cboSearchby.SelectedValue.ToString()=="0")
				{
					lblClientIdName.Text="Client Id";
				}
				else if(cboSearchby.SelectedValue.ToString()=="1")
				{
					lblClientIdName.Text="Client Name";
				}
				// Checks the untrimmed length, so a single space still reruns the search.
				if(txtClientIdName.Text.Length>0)
					GetClientData();	
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"cboSearchby_SelectedIndexChanged",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL);
			}
		}

		private void frmClientList_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// Clears the remote flag that GetClientData sets.
				clsVariables.isLoadedClientList = false;

                // Column layout is saved while the sheet is still bound. The data source is
                // detached only after that.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.SaveFarPointColumnSettting(fpClientList_Sheet1, "ClientList");
                fpClientList_Sheet1.DataSource = null;
                SettingsManager.SaveSettings();

				clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
				// ReleaseMyForm receives the instance before the MDI reference to it is cleared on
				// the next line.
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
                // Cleared so the MDI form opens a new instance next time.
                clsMain.gobjFrmMdi.gobjfrmClientList = null;
                               
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"frmClientList_FormClosed",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}

		/// <summary>
		/// A radio switch raises CheckedChanged on both buttons, the one losing its check and the
		/// one gaining it. Once isLoaded is true, one switch therefore runs two searches.
		/// </summary>
		private void rdoLocalClient_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				GetClientData();				
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"rdoLocalClient_CheckedChanged",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}

		private void rdoRemoteClient_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				GetClientData();				
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"rdoRemoteClient_CheckedChanged",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}

		private void btnSearchInactiveClients_Click(object sender, System.EventArgs e)
		{
			SearchInactiveClients();
		}
		/// <summary>
		/// Hands the current text and search mode to the inactive-client form. This form stays open
		/// and keeps its own list.
		/// </summary>
		private void SearchInactiveClients()
		{
			int iSearchBy = 1;
			try
			{
				// Compares the displayed text. "Id" falls to the default, giving 1 like "ID"; only
				// "Name" gives 2.
				switch (cboSearchby.Text)
				{
					case "ID":
						iSearchBy = 1;
						break;
					case "Name":
						iSearchBy = 2;
						break;
					default:
						iSearchBy = 1;
						break;
				}
				// The inactive-client form must be open before it is filled and searched with the
				// same text.
				clsMain.gobjFrmMdi.OpenDormantClients();
				clsMain.gobjFrmMdi.gobjfrmDormantClient.PopulateForm(txtClientIdName.Text.Trim(),iSearchBy);
				clsMain.gobjFrmMdi.gobjfrmDormantClient.searchClick();
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,this.Name,"SearchInactiveClients",ex,string.Empty,clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED,string.Empty,clsConstantsEnums.EnumRequestType.NORMAL); 
			}
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Components are disposed only when disposing is true. base.Dispose runs in both cases.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every CheckedChanged, KeyUp, click and grid double-click
		/// handler used above. It sets KeyPreview so OnKeyDown sees keys first, upper-cases the
		/// search box and gives the sheet 4 columns and 5 rows before any data.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlInput = new System.Windows.Forms.Panel();
			this.grpClientType = new System.Windows.Forms.GroupBox();
			this.rdoRemoteClient = new System.Windows.Forms.RadioButton();
			this.rdoLocalClient = new System.Windows.Forms.RadioButton();
			this.chkFC = new System.Windows.Forms.CheckBox();
			this.chkNR = new System.Windows.Forms.CheckBox();
			this.chkFI = new System.Windows.Forms.CheckBox();
			this.chkCC = new System.Windows.Forms.CheckBox();
			this.chkInternet = new System.Windows.Forms.CheckBox();
			this.chkNormal = new System.Windows.Forms.CheckBox();
			this.lblClientIdName = new System.Windows.Forms.Label();
			this.lblSearchBy = new System.Windows.Forms.Label();
			this.cboSearchby = new System.Windows.Forms.ComboBox();
			this.txtClientIdName = new System.Windows.Forms.TextBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.fpClientList = new FarPoint.Win.Spread.FpSpread();
			this.fpClientList_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.btnSearchInactiveClients = new System.Windows.Forms.Button();
			this.lblNote = new System.Windows.Forms.Label();
			this.pnlInput.SuspendLayout();
			this.grpClientType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpClientList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpClientList_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlInput
			// 
			this.pnlInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlInput.Controls.Add(this.grpClientType);
			this.pnlInput.Controls.Add(this.chkFC);
			this.pnlInput.Controls.Add(this.chkNR);
			this.pnlInput.Controls.Add(this.chkFI);
			this.pnlInput.Controls.Add(this.chkCC);
			this.pnlInput.Controls.Add(this.chkInternet);
			this.pnlInput.Controls.Add(this.chkNormal);
			this.pnlInput.Controls.Add(this.lblClientIdName);
			this.pnlInput.Controls.Add(this.lblSearchBy);
			this.pnlInput.Controls.Add(this.cboSearchby);
			this.pnlInput.Controls.Add(this.txtClientIdName);
			this.pnlInput.Location = new System.Drawing.Point(2, 2);
			this.pnlInput.Name = "pnlInput";
			this.pnlInput.Size = new System.Drawing.Size(527, 60);
			this.pnlInput.TabIndex = 0;
			// 
			// grpClientType
			// 
			this.grpClientType.Controls.Add(this.rdoRemoteClient);
			this.grpClientType.Controls.Add(this.rdoLocalClient);
			this.grpClientType.Location = new System.Drawing.Point(406, -1);
			this.grpClientType.Name = "grpClientType";
			this.grpClientType.Size = new System.Drawing.Size(116, 56);
			this.grpClientType.TabIndex = 60;
			this.grpClientType.TabStop = false;
			// 
			// rdoRemoteClient
			// 
			this.rdoRemoteClient.AutoSize = true;
			this.rdoRemoteClient.Location = new System.Drawing.Point(6, 33);
			this.rdoRemoteClient.Name = "rdoRemoteClient";
			this.rdoRemoteClient.Size = new System.Drawing.Size(106, 17);
			this.rdoRemoteClient.TabIndex = 1;
			this.rdoRemoteClient.TabStop = true;
			this.rdoRemoteClient.Text = "Remote Client";
			this.rdoRemoteClient.UseVisualStyleBackColor = true;
			this.rdoRemoteClient.CheckedChanged += new System.EventHandler(this.rdoRemoteClient_CheckedChanged);
			// 
			// rdoLocalClient
			// 
			this.rdoLocalClient.AutoSize = true;
			this.rdoLocalClient.Location = new System.Drawing.Point(6, 11);
			this.rdoLocalClient.Name = "rdoLocalClient";
			this.rdoLocalClient.Size = new System.Drawing.Size(91, 17);
			this.rdoLocalClient.TabIndex = 0;
			this.rdoLocalClient.TabStop = true;
			this.rdoLocalClient.Text = "Local Client";
			this.rdoLocalClient.UseVisualStyleBackColor = true;
			this.rdoLocalClient.CheckedChanged += new System.EventHandler(this.rdoLocalClient_CheckedChanged);
			// 
			// chkFC
			// 
			this.chkFC.AutoSize = true;
			this.chkFC.Location = new System.Drawing.Point(146, 34);
			this.chkFC.Name = "chkFC";
			this.chkFC.Size = new System.Drawing.Size(41, 17);
			this.chkFC.TabIndex = 7;
			this.chkFC.Text = "FC";
			this.chkFC.UseVisualStyleBackColor = true;
			this.chkFC.CheckedChanged += new System.EventHandler(this.chkFC_CheckedChanged);
			// 
			// chkNR
			// 
			this.chkNR.AutoSize = true;
			this.chkNR.Location = new System.Drawing.Point(146, 9);
			this.chkNR.Name = "chkNR";
			this.chkNR.Size = new System.Drawing.Size(42, 17);
			this.chkNR.TabIndex = 4;
			this.chkNR.Text = "NR";
			this.chkNR.UseVisualStyleBackColor = true;
			this.chkNR.CheckedChanged += new System.EventHandler(this.chkNR_CheckedChanged);
			// 
			// chkFI
			// 
			this.chkFI.AutoSize = true;
			this.chkFI.Location = new System.Drawing.Point(96, 9);
			this.chkFI.Name = "chkFI";
			this.chkFI.Size = new System.Drawing.Size(37, 17);
			this.chkFI.TabIndex = 3;
			this.chkFI.Text = "FI";
			this.chkFI.UseVisualStyleBackColor = true;
			this.chkFI.CheckedChanged += new System.EventHandler(this.chkFI_CheckedChanged);
			// 
			// chkCC
			// 
			this.chkCC.AutoSize = true;
			this.chkCC.Location = new System.Drawing.Point(96, 34);
			this.chkCC.Name = "chkCC";
			this.chkCC.Size = new System.Drawing.Size(44, 17);
			this.chkCC.TabIndex = 6;
			this.chkCC.Text = "CC";
			this.chkCC.UseVisualStyleBackColor = true;
			this.chkCC.CheckedChanged += new System.EventHandler(this.chkCC_CheckedChanged);
			// 
			// chkInternet
			// 
			this.chkInternet.AutoSize = true;
			this.chkInternet.Location = new System.Drawing.Point(7, 34);
			this.chkInternet.Name = "chkInternet";
			this.chkInternet.Size = new System.Drawing.Size(83, 17);
			this.chkInternet.TabIndex = 5;
			this.chkInternet.Text = "INTERNET";
			this.chkInternet.UseVisualStyleBackColor = true;
			this.chkInternet.CheckedChanged += new System.EventHandler(this.chkInternet_CheckedChanged);
			// 
			// chkNormal
			// 
			this.chkNormal.AutoSize = true;
			this.chkNormal.Location = new System.Drawing.Point(7, 9);
			this.chkNormal.Name = "chkNormal";
			this.chkNormal.Size = new System.Drawing.Size(74, 17);
			this.chkNormal.TabIndex = 2;
			this.chkNormal.Text = "NORMAL";
			this.chkNormal.UseVisualStyleBackColor = true;
			this.chkNormal.CheckedChanged += new System.EventHandler(this.chkNormal_CheckedChanged);
			// 
			// lblClientIdName
			// 
			this.lblClientIdName.AutoSize = true;
			this.lblClientIdName.Location = new System.Drawing.Point(194, 11);
			this.lblClientIdName.Name = "lblClientIdName";
			this.lblClientIdName.Size = new System.Drawing.Size(77, 13);
			this.lblClientIdName.TabIndex = 4;
			this.lblClientIdName.Text = "Client Name";
			// 
			// lblSearchBy
			// 
			this.lblSearchBy.AutoSize = true;
			this.lblSearchBy.Location = new System.Drawing.Point(194, 36);
			this.lblSearchBy.Name = "lblSearchBy";
			this.lblSearchBy.Size = new System.Drawing.Size(66, 13);
			this.lblSearchBy.TabIndex = 3;
			this.lblSearchBy.Text = "Search By";
			// 
			// cboSearchby
			// 
			this.cboSearchby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearchby.FormattingEnabled = true;
			this.cboSearchby.Location = new System.Drawing.Point(277, 32);
			this.cboSearchby.Name = "cboSearchby";
			this.cboSearchby.Size = new System.Drawing.Size(123, 21);
			this.cboSearchby.TabIndex = 1;
			this.cboSearchby.SelectedIndexChanged += new System.EventHandler(this.cboSearchby_SelectedIndexChanged);
			// 
			// txtClientIdName
			// 
			this.txtClientIdName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtClientIdName.Location = new System.Drawing.Point(277, 7);
			this.txtClientIdName.Name = "txtClientIdName";
			this.txtClientIdName.Size = new System.Drawing.Size(123, 21);
			this.txtClientIdName.TabIndex = 0;
			this.txtClientIdName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientIdName_KeyUp);
			// 
			// lblMessage
			// 
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(3, 284);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(361, 52);
			this.lblMessage.TabIndex = 25;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancel.Location = new System.Drawing.Point(451, 313);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOk
			// 
			this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOk.Location = new System.Drawing.Point(370, 313);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(73, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// fpClientList
			// 
			this.fpClientList.AccessibleDescription = "fpClientList, Sheet1, Row 0, Column 0, ";
			this.fpClientList.BackColor = System.Drawing.SystemColors.Control;
			this.fpClientList.Location = new System.Drawing.Point(3, 65);
			this.fpClientList.Name = "fpClientList";
			this.fpClientList.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.fpClientList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpClientList_Sheet1});
			this.fpClientList.Size = new System.Drawing.Size(527, 217);
			this.fpClientList.TabIndex = 26;
			this.fpClientList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.frmClientList_CellDouleClick);
			// 
			// fpClientList_Sheet1
			// 
			this.fpClientList_Sheet1.Reset();
			this.fpClientList_Sheet1.SheetName = "Sheet1";
			this.fpClientList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpClientList_Sheet1.ColumnCount = 4;
			this.fpClientList_Sheet1.RowCount = 5;
			this.fpClientList_Sheet1.RowHeader.ColumnCount = 0;
			this.fpClientList_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
			this.fpClientList_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
			this.fpClientList_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnFooter.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnFooter.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ColumnFooterSheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
			this.fpClientList_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnFooterSheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpClientList_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpClientList_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
			this.fpClientList_Sheet1.DefaultStyle.Locked = false;
			this.fpClientList_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpClientList_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.FilterBar.DefaultStyle.Locked = false;
			this.fpClientList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
			this.fpClientList_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.FilterBar.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.FilterBar.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.FilterBarHeaderHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpClientList_Sheet1.FilterBarHeaderStyle.Locked = false;
			this.fpClientList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
			this.fpClientList_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.FilterBarHeaderVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.GrayAreaBackColor = System.Drawing.SystemColors.AppWorkspace;
			this.fpClientList_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpClientList_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpClientList_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpClientList_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpClientList_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(140)))));
			this.fpClientList_Sheet1.SelectionForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
			this.fpClientList_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpClientList_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
			this.fpClientList_Sheet1.SheetCornerStyle.Locked = false;
			this.fpClientList_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
			this.fpClientList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpClientList_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
			this.fpClientList_Sheet1.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
			this.fpClientList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// btnSearchInactiveClients
			// 
			this.btnSearchInactiveClients.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSearchInactiveClients.Location = new System.Drawing.Point(370, 284);
			this.btnSearchInactiveClients.Name = "btnSearchInactiveClients";
			this.btnSearchInactiveClients.Size = new System.Drawing.Size(155, 23);
			this.btnSearchInactiveClients.TabIndex = 27;
			this.btnSearchInactiveClients.Text = "&Long Inactive Clients";
			this.btnSearchInactiveClients.UseVisualStyleBackColor = true;
			this.btnSearchInactiveClients.Click += new System.EventHandler(this.btnSearchInactiveClients_Click);
			// 
			// lblNote
			// 
			this.lblNote.ForeColor = System.Drawing.Color.Red;
			this.lblNote.Location = new System.Drawing.Point(9, 343);
			this.lblNote.Name = "lblNote";
			this.lblNote.Size = new System.Drawing.Size(512, 14);
			this.lblNote.TabIndex = 28;
			this.lblNote.Text = "Note: Search clients in Long Inactive Clients for clients which are not available here.";
			// 
			// frmClientList
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(531, 363);
			this.Controls.Add(this.lblNote);
			this.Controls.Add(this.fpClientList);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.pnlInput);
			this.Controls.Add(this.btnSearchInactiveClients);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmClientList";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Client List";
			this.Activated += new System.EventHandler(this.frmClientList_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClientList_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmClientList_FormClosed);
			this.Load += new System.EventHandler(this.frmClientList_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmClientList_MouseMove);
			this.pnlInput.ResumeLayout(false);
			this.pnlInput.PerformLayout();
			this.grpClientType.ResumeLayout(false);
			this.grpClientType.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpClientList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpClientList_Sheet1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}

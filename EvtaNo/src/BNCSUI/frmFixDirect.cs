/*
 * Lists FIX direct orders read from Oracle and lets the user cancel the selected ones. Load fills
 * the exchange and status combo boxes and reads the database connection settings from the
 * configuration XML. It then calls Populate_Details, which builds one SQL query from the exchange,
 * status and order-source choices, fills fpDetails_Sheet1 one row per order and sets the summary
 * boxes. Each filter handler clears the sheet and calls Populate_Details again.
 * btnOrderCancel_Click looks up the latest orders row for each ticked sheet row, fills an
 * OE_REQUEST from it and passes the serialized bytes to the MDI form. The Oracle connection is
 * held by the shared clsBALCommon.gobjclsOracleFunction object: Populate_Details opens it, and
 * hiding or closing the form closes it.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
	public partial class frmFixDirect : Form
	{
		/// <summary>
		/// Column indexes into fpDetails_Sheet1. Column 0 holds each row's selection value, and
		/// header cell [0,0] is the select-all flag read by fpDetails_CellClick.
		/// btnOrderCancel_Click reads the instruction id from fpCol_INSTRUCT. It also uses
		/// fpCol_Qty (12) and fpCol_Lmt_Pr (10) as padding widths, so renumbering them changes
		/// those widths too.
		/// </summary>
		const int fpCol_select = 0;
		const int fpCol_Status = 1;
		const int fpCol_OMS_ID = 2;
		const int fpCol_IntOrd = 3;
		const int fpCol_OISource = 4;
		const int fpCol_ClientId = 5;
		const int fpCol_CLName = 6;
		const int fpCol_S = 7;
		const int fpCol_SecName = 8;
		const int fpCol_OrdType = 9;
		const int fpCol_Lmt_Pr = 10;
		const int fpCol_Avg_Pr = 11;
		const int fpCol_Qty = 12;
		const int fpCol_ExecQty = 13;
		const int fpCol_OutAtExch = 14;
		const int fpCol_OrdReceiptTime = 15;
		const int fpCol_INSTRUCT = 16;

		#region LOAD_EVENT
		/// <summary>
		/// InitializeComponent must run first, because InitializeResources reads and changes the
		/// controls it creates.
		/// </summary>
		public frmFixDirect()
		{
			InitializeComponent();
			InitializeResources();
		}
		/// <summary>
		/// Applies the shared form settings, loads the application settings XML and then the saved
		/// column layout for the sheet under the key "FPDetails". It also stops users from moving
		/// columns, which would break the fixed fpCol_ indexes used when filling and reading cells.
		/// </summary>
		private void InitializeResources()
		{
			// GetFormSettings takes a ref Form, and C# does not allow `this` to be passed by ref
			// inside a class, so a local copy of the reference is passed instead.
			Form frmThis = this;
			clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.eFormNormalWindow);
			SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
			SettingsManager.LoadFarPointColumnSettting(fpDetails_Sheet1, "FPDetails");
			fpDetails.AllowColumnMove = false;
			// Equity is the only segment radio, so it is checked and then locked. Populate_Details
			// checks it again at the end of every load.
			rdoEquity.Checked = true;
			rdoEquity.Enabled = false;
		}
		protected override CreateParams CreateParams
		{
			// Reading this property demands the unmanaged-code permission before it returns the
			// changed window styles.
			[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
	            CreateParams cp = base.CreateParams;
	            //Enables double buffering
                cp.ExStyle |= 0x02000000;	// Turn on WS_EX_COMPOSITED
	            return cp;
            }
		}
		/// <summary>
		/// Fills both combo boxes, makes sure the Oracle settings can be read and loads the first
		/// view using "ALL" for both exchange and status. Any exception is logged, and the form
		/// stays open with whatever was filled so far.
		/// </summary>
		private void frmFixDirect_Load(object sender, EventArgs e)
		{
			try
			{
                string lstexch="";
                cboExch.Items.Clear();
                cboExch.Items.Add("ALL");
                cboExch.Items.Add("NSE");
                cboExch.Items.Add("BSE");

                cboStatus.Items.Clear();
                cboStatus.Items.Add("ALL");
                cboStatus.Items.Add("Sent to Exchange");
                cboStatus.Items.Add("Cancelled");
                cboStatus.Items.Add("Dealing");
                cboStatus.Items.Add("Fully Traded");
                cboStatus.Items.Add("Rejected");
                cboStatus.Items.Add("Transit");
                cboStatus.Items.Add("Frozen");
                // The status index is set before the exchange index. The status handler tolerates
                // a null exchange selection, but the exchange handler reads cboStatus.SelectedItem
                // directly, so the status must already be selected.
                cboStatus.SelectedIndex = 0;
                cboExch.SelectedIndex = 0;
                //Connect to internal DB

                
                if (CreateOracleDBConnection() == false)
                {
                    // btnClose_Click only hides the form and closes the connection. It does not
                    // return from this method, so the code below still runs, and any failure there
                    // goes to the catch block.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Failed to create Oracle DB connection.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    btnClose_Click(sender, e);
                }

                // "ALL" becomes "%". Populate_Details appends another "%", so ALL gives LIKE '%%',
                // which matches every exchange, while "NSE" gives LIKE 'NSE%', a prefix match.
                if (cboExch.SelectedItem.ToString().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString();

                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.eFormTopCentre);
				// cboStatus still holds index 0 here, so the first load is unfiltered by status
				// and, since no source radio is checked yet, by order source too.
				Populate_Details(lstexch, cboStatus.SelectedItem.ToString());
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
					"frmFixDirect-frmFixDirect_Load",
					"Exception", ex,
					string.Empty, clsConstantsEnums.EnumCriticality.Normal,
					clsConstantsEnums.EnumRespOutputColor.eBlack,
					string.Empty, clsConstantsEnums.EnumRequestType.Normal);
			}
		}
        /// <summary>
        /// Finds the Database section of the configuration XML and passes the first connection
        /// entry found there to clsBALCommon.SetOracleDBConn. It returns false when the section is
        /// absent, when no child has a DataSource attribute, or when reading fails. In the last
        /// case the exception is logged first.
        /// </summary>
        public bool CreateOracleDBConnection()
        {
            try
            {
                XmlDataDocument xmldoc = new XmlDataDocument();
                xmldoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                XmlNode MainNode;
                // The XPath selects the SubDirectory whose Name attribute is 'Database'. The
                // connection entries are its children.
                MainNode = xmldoc.SelectSingleNode("//AppConfig/MainDirectory/Directory/SubDirectory[@Name='Database']");


                if (MainNode != null)
                {
                    // Children are scanned in document order. The first one with a DataSource
                    // attribute wins, and later entries are ignored.
                    foreach (XmlNode myNode in MainNode.ChildNodes)
                    {
                        if (myNode.Attributes["DataSource"] != null)
                        {
                            // If that child lacks UserId or Pwd, the attribute lookup returns null
                            // and .Value throws. The catch below then logs it and returns false.
                            clsBALCommon.SetOracleDBConn(myNode.Attributes["DataSource"].Value.ToString(), myNode.Attributes["UserId"].Value.ToString(), myNode.Attributes["Pwd"].Value.ToString());
                            return true;
                        }
                    }
                    // The section exists but none of its children carries DataSource.
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-CreateOracleDBConnection",
                    "Exception", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    string.Empty, clsConstantsEnums.EnumRequestType.Normal);

                return false;
            }
        }
		/// <summary>
		/// Runs one query per call, writes each result row into the sheet and fills the five
		/// summary boxes. It does not clear earlier sheet rows; every caller except Load calls
		/// clear_SpreadSheet first. lstexch is the exchange prefix ("%" for all), and lsstatus is a
		/// status text or "ALL". Errors are logged, and the boxes keep whatever was set before the
		/// failure.
		/// </summary>
		public void Populate_Details(string lstexch, string lsstatus)
		{
			try
			{
				// The boxes are reset to "0" before the query, so a failed query leaves zeros
				// rather than the previous counts.
				txtCancelled.Text = "0";
				txtFullyTraded.Text = "0";
				txtRejected.Text = "0";
				txtSentFullToExch.Text = "0";
				txtTransit.Text = "0";
				int intsenttoex = 0;
				int inttradedcount = 0;
				int intrejectedcount = 0;
				int intcncelctount = 0;
				int inttransitCount = 0;
                // The query joins DMA_FIX_ORDERS to ENTITY_MASTER on client id, so orders whose
                // client has no entity row are left out. It filters exchange with LIKE on the
                // given prefix, and doubled single quotes keep quotes in the prefix from ending
                // the SQL literal. Because the window counts are computed after the WHERE clause,
                // every filter added below also changes the summary totals.
                string lsSQL;
				// Each row carries its status's total through count(*) over(partition by STATUS),
				// not a running count. So the loop below assigns the status counters instead of adding
				// to them, except the sent-full counter, which counts its own rows: three Cancelled
				// rows each carry 3, and the Cancelled box shows 3.
				lsSQL = "SELECT em_name,EM_OMS_ENTITY_ID,STATUS,count(*) over(partition by STATUS) count_status,dealing_status,decode(DEALING_STATUS, '1', 'Sent Full to Exchange', status) Dealing," +
				"count(*) over(partition by dealing_status) count_dealing,OIB_INT_ORDINSTRUCT_ID,  OIB_CLIENT_ID,OIB_STATUS,OIB_TRANSCODE,OIB_EXCHANGE_ID,OIB_SYMBOL,decode(OIB_SIDE,1,'B','S') OIB_SIDE,OIB_PRICE,OIB_AVG_PRICE," +
				"OIB_QUANTITY,EXECUTED_QTY,OUT_AT_EXCHANGE,  OIB_SECURITY_ID,OIB_ORDER_RECEIPT_TIME,oib_order_type,oib_handlinst,target_dealer,oib_algo_flag,oib_onbehalfof_compid ,OIB_INT_ORDINSTRUCT_ID " +
				"From DMA_FIX_ORDERS, ENTITY_MASTER e WHERE OIB_CLIENT_ID = em_entity_id  and OIB_EXCHANGE_ID like '" + (lstexch ?? string.Empty).Replace("'", "''") + "%'";

                // The sent-full choice filters on dealing_status = '1' instead of status, and
                // leaves out Reported rows, the same rule the display loop uses. Any other choice
                // except "ALL" is matched exactly against status after trimming.
                if (lsstatus.Trim().Equals("Sent Full to Exchange"))
                {
                    lsSQL += " and dealing_status = '1' and status <>'Reported'";
                }
                else if (!lsstatus.Trim().Equals("ALL"))
                {
                    lsSQL += " and status = '" + lsstatus.Trim().Replace("'", "''") + "'";
                }
                
                // Each source radio adds the same handlinst, target_dealer and algo flag
                // combination that the display loop uses to label the source column. When rdoAll
                // or no radio is checked, no source filter is added.
                if (rdoClientDMA.Checked)
                {
                    lsSQL += " and oib_handlinst = '1' and target_dealer = '29' and oib_algo_flag='0' ";
                    
                }
                else if (rdoDealerAlgo.Checked)
                {
                    lsSQL += " and oib_handlinst = '1' and target_dealer <>'29' and oib_algo_flag='1' ";
                    
                }
                else if (rdoDSA.Checked)
                {
                    lsSQL += " and oib_handlinst = '1' and target_dealer ='29' and oib_algo_flag='1' ";

                }

				// The connection is opened on every call. btnClose_Click and FormClosing close it.
				clsBALCommon.gobjclsOracleFunction.OpenOracleConnection();
				DataTable dtStatus = (DataTable)clsBALCommon.gobjclsOracleFunction.CommonDatabaseQuery(lsSQL);

				// With no rows, only the message is set. The counters stay at zero and the boxes
				// below are written as "0".
				if (dtStatus.Rows.Count == 0)
					lblErrMsg.Text = "No Data found for the selected Criteria";
				else
				{
					for (int i = 0; i < dtStatus.Rows.Count; i++)
					{
						
						// The sheet grows by one row per result row, so after the loop RowCount
						// equals the result row count.
						fpDetails_Sheet1.RowCount = i + 1;
                        // Dealing holds 'Sent Full to Exchange' when DEALING_STATUS is '1' and the
                        // plain status otherwise. Reported rows always show their status and are
                        // never counted as sent-full.
                        if (dtStatus.Rows[i]["Dealing"].ToString().Trim().Equals("Sent Full to Exchange") && !dtStatus.Rows[i]["Status"].ToString().Trim().Equals("Reported"))
						{
							fpDetails_Sheet1.Cells[i, fpCol_Status].Text = dtStatus.Rows[i]["Dealing"].ToString().Trim();
							// This accumulates, because count_status covers every row of the
							// status, not only the sent-full rows.
							intsenttoex++;
						}
						else
						{
							fpDetails_Sheet1.Cells[i, fpCol_Status].Text = dtStatus.Rows[i]["Status"].ToString().Trim();

							// Only Fully Traded, Cancelled, Rejected and Transit have counters.
							// Rows with other statuses, such as Dealing or Frozen, are shown but
							// not counted.
							if (dtStatus.Rows[i]["Status"].ToString().Trim().Equals("Fully Traded"))
								inttradedcount = System.Convert.ToInt32(dtStatus.Rows[i]["count_status"]);
							else if (dtStatus.Rows[i]["Status"].ToString().Trim().Equals("Cancelled"))
								intcncelctount = System.Convert.ToInt32(dtStatus.Rows[i]["count_status"]);
							else if (dtStatus.Rows[i]["Status"].ToString().Trim().Equals("Rejected"))
								intrejectedcount = System.Convert.ToInt32(dtStatus.Rows[i]["count_status"]);
							else if (dtStatus.Rows[i]["Status"].ToString().Trim().Equals("Transit"))
								inttransitCount = System.Convert.ToInt32(dtStatus.Rows[i]["count_status"]);
						}


						fpDetails_Sheet1.Cells[i, fpCol_OMS_ID].Text = dtStatus.Rows[i]["EM_OMS_ENTITY_ID"].ToString().Trim();
						// Both the IntOrd and INSTRUCT columns receive OIB_INT_ORDINSTRUCT_ID. The
						// chain that follows labels the source with the same three filter
						// combinations, and any other combination leaves the cell blank.
						fpDetails_Sheet1.Cells[i, fpCol_IntOrd].Text = dtStatus.Rows[i]["OIB_INT_ORDINSTRUCT_ID"].ToString().Trim();
						//1             29      0               Client DMA
						//1             <>29    1               Dealer Algo
						//1             29      1               DSA
						if (dtStatus.Rows[i]["oib_handlinst"].ToString().Trim().Equals("1") && dtStatus.Rows[i]["target_dealer"].ToString().Trim().Equals("29") && dtStatus.Rows[i]["oib_algo_flag"].ToString().Trim().Equals("0"))
							fpDetails_Sheet1.Cells[i, fpCol_OISource].Text = "Client DMA";
						else if (dtStatus.Rows[i]["oib_handlinst"].ToString().Trim().Equals("1") && !dtStatus.Rows[i]["target_dealer"].ToString().Trim().Equals("29") && dtStatus.Rows[i]["oib_algo_flag"].ToString().Trim().Equals("1"))
							fpDetails_Sheet1.Cells[i, fpCol_OISource].Text = "Dealer Algo";
						else if (dtStatus.Rows[i]["oib_handlinst"].ToString().Trim().Equals("1") && dtStatus.Rows[i]["target_dealer"].ToString().Trim().Equals("29") && dtStatus.Rows[i]["oib_algo_flag"].ToString().Trim().Equals("1"))
							fpDetails_Sheet1.Cells[i, fpCol_OISource].Text = "DSA";
						else
							fpDetails_Sheet1.Cells[i, fpCol_OISource].Text = "";

						fpDetails_Sheet1.Cells[i, fpCol_ClientId].Text = dtStatus.Rows[i]["OIB_CLIENT_ID"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_CLName].Text = dtStatus.Rows[i]["em_name"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_S].Text = dtStatus.Rows[i]["OIB_SIDE"].ToString().Trim();

						// The SecName column shows the security id, not a name.
						fpDetails_Sheet1.Cells[i, fpCol_SecName].Text = dtStatus.Rows[i]["OIB_SECURITY_ID"].ToString().Trim();

						// Only order type "1" is shown as MKT. Every other value, including an
						// empty one, is shown as LIMIT.
						if (dtStatus.Rows[i]["oib_order_type"].ToString().Trim().Equals("1"))
							fpDetails_Sheet1.Cells[i, fpCol_OrdType].Text = "MKT";
						else
							fpDetails_Sheet1.Cells[i, fpCol_OrdType].Text = "LIMIT";
						
						fpDetails_Sheet1.Cells[i, fpCol_Lmt_Pr].Text = dtStatus.Rows[i]["OIB_PRICE"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_Avg_Pr].Text = dtStatus.Rows[i]["OIB_AVG_PRICE"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_Qty].Text = dtStatus.Rows[i]["OIB_QUANTITY"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_ExecQty].Text = dtStatus.Rows[i]["EXECUTED_QTY"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_OutAtExch].Text = dtStatus.Rows[i]["OUT_AT_EXCHANGE"].ToString().Trim();
						fpDetails_Sheet1.Cells[i, fpCol_OrdReceiptTime].Text = dtStatus.Rows[i]["OIB_ORDER_RECEIPT_TIME"].ToString().Trim();
						// btnOrderCancel_Click reads this column to find the orders rows to
						// cancel.
						fpDetails_Sheet1.Cells[i, fpCol_INSTRUCT].Text = dtStatus.Rows[i]["OIB_INT_ORDINSTRUCT_ID"].ToString().Trim();

					}
					
				}
				// Writes the counters gathered by the loop. Example: two sent-full rows and five
				// Fully Traded rows, none of them sent-full, show 2 and 5.
				txtSentFullToExch.Text = intsenttoex.ToString().Trim();
				txtFullyTraded.Text = inttradedcount.ToString().Trim();
				txtCancelled.Text = intcncelctount.ToString().Trim();
				txtTransit.Text = inttransitCount.ToString().Trim();
				txtRejected.Text = intrejectedcount.ToString().Trim();
                // Keeps the locked Equity radio checked after every load.
                rdoEquity.Checked = true;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
					"frmFixDirect-Populate_Details",
					"Exception", ex,
					string.Empty, clsConstantsEnums.EnumCriticality.Normal,
					clsConstantsEnums.EnumRespOutputColor.eBlack,
					string.Empty, clsConstantsEnums.EnumRequestType.Normal);
			}
		}
		#endregion
		#region ALL

		/// <summary>
		/// Fires both when All is checked and when it is unchecked, because switching radios raises
		/// CheckedChanged on the button losing the check too. Each time, it reloads using whichever
		/// radio is checked at that moment. The body is the same reload used by the other filter
		/// handlers.
		/// </summary>
		private void rdoAll_CheckedChanged(object sender, EventArgs e)
		{
            try
            {

                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                // The sheet is cleared before reloading, because Populate_Details only overwrites
                // rows by index and would otherwise leave rows from a longer earlier result.
                clear_SpreadSheet();
                // An empty status skips the reload and leaves the sheet cleared. A null
                // SelectedItem throws, and the catch logs it.
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-rdoAll_CheckedChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}
        /// <summary>
        /// Removes all rows so the next Populate_Details starts from row 0. The select-all header
        /// cell keeps its value.
        /// </summary>
        private void clear_SpreadSheet()
        {
            try
            {


                fpDetails_Sheet1.Rows.Clear();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-clear_SpreadSheet",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

		/// <summary>
		/// The same reload as rdoAll_CheckedChanged. Here Populate_Details sees rdoClientDMA
		/// checked and adds the Client DMA filter.
		/// </summary>
		private void rdoClientDMA_CheckedChanged(object sender, EventArgs e)
		{
            try
            {

                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                clear_SpreadSheet();
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-rdoClientDMA_CheckedChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}

		#endregion
        #region BUTTON
        /// <summary>
        /// Hides the form instead of closing it, so the control values and sheet contents remain.
        /// It also closes the shared Oracle connection, which the next Populate_Details call
        /// reopens.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
                clsBALCommon.gobjclsOracleFunction.CloseOracleConnection();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-btnClose_Click",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }

        /// <summary>
        /// Re-runs the query with the current combo and radio choices, after clearing the message
        /// and the sheet.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                clear_SpreadSheet();
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-btnRefresh_Click",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }

        }
        #endregion
        #region RDODSA_CHECK_CHANGED()

        /// <summary>
        /// The same reload as the other filter handlers. Populate_Details adds the DSA filter when
        /// this radio is checked.
        /// </summary>
        private void rdoDSA_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                clear_SpreadSheet();
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-rdoDSA_CheckedChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion

        #region  rdoDealerAlgo_CheckedChanged()

        /// <summary>
        /// The same reload as the other filter handlers. Populate_Details adds the Dealer Algo
        /// filter when this radio is checked.
        /// </summary>
        private void rdoDealerAlgo_CheckedChanged(object sender, EventArgs e)
		{
            try
            {

                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                clear_SpreadSheet();
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-rdoDealerAlgo_CheckedChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}
        #endregion
        #region cboExch_SelectedIndexChanged

        /// <summary>
        /// Reloads for the newly chosen exchange. It reads cboStatus.SelectedItem without a null
        /// check, which Load allows by selecting a status first.
        /// </summary>
        private void cboExch_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                string lstexch = "";
                lblErrMsg.Text = "";
                if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim(); ;
                clear_SpreadSheet();
                if (!cboStatus.SelectedItem.ToString().Trim().Equals(""))
                    Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-cboExch_SelectedIndexChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}
        #endregion
        #region cboStatus_SelectedIndexChanged()

        /// <summary>
        /// Reloads for the newly chosen status. Unlike the other handlers, it has no empty-status
        /// guard, so it always queries.
        /// </summary>
        private void cboStatus_SelectedIndexChanged(object sender, EventArgs e)
		{
            try
            {
                string lstexch = "";
                lblErrMsg.Text = "";
                // A null exchange selection is treated as all exchanges, which covers the moment
                // in Load when only the status has an index.
                if (cboExch.SelectedItem == null)
                    lstexch = "%";
                else if (cboExch.SelectedItem.ToString().Trim().Equals("ALL"))
                    lstexch = "%";
                else
                    lstexch = cboExch.SelectedItem.ToString().Trim();

                clear_SpreadSheet();
                Populate_Details(lstexch, cboStatus.SelectedItem.ToString().Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-cboStatus_SelectedIndexChanged",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}
        #endregion
        #region SPREADSHEET"
		/// <summary>
		/// Keeps the selection column and its header flag in step. Clicking the header sets or
		/// clears every row's selection value. Clicking a row cell toggles that row and updates the
		/// header so that it is true only when every non-empty row is selected.
		/// </summary>
		private void fpDetails_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
            int intCnt = 0;
            try
            {
				// Clicks in the header and clicks in the body are handled separately. Header
				// clicks on any column other than fpCol_select do nothing.
				if (e.ColumnHeader)
				{
					if (e.Column == fpCol_select)
					{
						// The header cell is both the current state and the target: true becomes
						// false for all rows, and false becomes true for all rows.
						if (Convert.ToBoolean(fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value))
						{
							fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
							for (int i = 0; i < fpDetails_Sheet1.RowCount; i++)
							{
								fpDetails_Sheet1.Cells[i, fpCol_select].Value = false;
							}
						}
						else
						{
							fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
							for (int i = 0; i < fpDetails_Sheet1.RowCount; i++)
							{
								fpDetails_Sheet1.Cells[i, fpCol_select].Value = true;
							}
						}
					}
				}
				else
				{
					

					// Scans every row, but only the clicked row in the selection column passes the
					// test below. Locked selection cells are never toggled.
					for (int i = 0; i < fpDetails_Sheet1.RowCount; i++)
					{
						if (e.Column == fpCol_select && e.Row == i && !fpDetails_Sheet1.Cells[i, fpCol_select].Locked)
						{
							if (Convert.ToBoolean(fpDetails_Sheet1.Cells[i, fpCol_select].Value))
							{
								fpDetails_Sheet1.Cells[i, fpCol_select].Value = false;
								// Clearing any single row always clears the select-all flag.
								if (Convert.ToBoolean(fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value))
								{
									fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = false;
								}

							}
							else
							{
								fpDetails_Sheet1.Cells[i, fpCol_select].Value = true;
								// Counts the selected rows after this one is turned on. Example:
								// with 3 rows, two already selected, checking the third gives a
								// count of 3, which equals NonEmptyRowCount, so the header is set.
								for (int j = 0; j < fpDetails_Sheet1.NonEmptyRowCount; j++)
								{
									if (Convert.ToBoolean(fpDetails_Sheet1.Cells[j, fpCol_select].Value))
									{ 
										intCnt++;
									}
								}
								if (intCnt== fpDetails_Sheet1.NonEmptyRowCount)
								{
									fpDetails_Sheet1.ColumnHeader.Cells[0, 0].Value = true;
								}
							}
						}
					}
				}
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-fpDetails_CellClick",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}
        #endregion 

        #region Method To CANCEL ORDER
        /// <summary>
        /// For each selected row, finds the latest orders record for its instruction id and builds
        /// an internal cancel request from it. The request is serialized and passed to
        /// clsMain.gobjFrmMdi.SendDataToOrs. Rows with no open order only set the error label, and
        /// the loop moves on to the next row. An exception on any row stops the whole loop, and the
        /// catch logs it.
        /// </summary>
        private void btnOrderCancel_Click(object sender, EventArgs e)
        {
            try
            {
                string lsSQL = "",lstLegORefNo="";
                DataTable dtData;
                // One request object is reused for every selected row. Each row assigns all the
                // fields below again before sending.
                InteractiveStructure.OE_REQUEST objOeRequest = new InteractiveStructure.OE_REQUEST();

                for (int i = 0; i < fpDetails_Sheet1.RowCount; i++)
                {
                    if (Convert.ToBoolean(fpDetails_Sheet1.Cells[i, fpCol_select].Value))
                    {
                        // The instruction id written by Populate_Details into fpCol_INSTRUCT links
                        // the sheet row to orders.ord_oib_int_ref_id.
                        lstLegORefNo = ((fpDetails_Sheet1.Cells[i, fpCol_INSTRUCT].Value).ToString().Trim());

                        // For orders carrying this reference id, the query keeps only the row with
                        // the highest serial number per order number and exchange, and only if its
                        // remaining quantity is not '0'. Only Rows[0] is used below, so if several
                        // orders match, just the first is cancelled.
                        lsSQL = "SELECT *  FROM orders t WHERE t.ord_serial_no =(SELECT max(o.ord_serial_no) FROM orders o WHERE o.ord_order_no = t.ord_order_no and  o.ord_exch_id = t.ord_exch_id and  o.ord_oib_int_ref_id = '" + lstLegORefNo.Trim().Replace("'", "''") + "') and t.ord_qty_remaining <> '0' ";

                        dtData = (DataTable)(clsBALCommon.gobjclsOracleFunction.CommonDatabaseQuery(lsSQL));
                        // The label is overwritten, not appended, so with several unmatched rows
                        // it shows the message only once.
                        if (dtData.Rows.Count == 0)
                        {
                            lblErrMsg.Text = "No data found for this Reference Id";
                        }
                        else
                        {
                            // Each text field is first given a blank array of a set width; for
                            // example, " ".PadRight(12) gives 12 spaces.
                            objOeRequest.SecurityId = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.EntityId = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.ClientId = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.ProCLi = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.ParticipantCode = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.CBrokerCode = (" ".PadRight(Convert.ToInt32(7))).ToCharArray();
                            objOeRequest.CoverUncoverFlg = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.OpenCloseFlg = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.Acccode = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.BookType = (" ".PadRight(Convert.ToInt32(2))).ToCharArray();
                            objOeRequest.BuyOrSell = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.GoodTillDate = (" ".PadRight(Convert.ToInt32(fpCol_Lmt_Pr))).ToCharArray();
                            objOeRequest.MFFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.AONFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.IOCFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.GTCFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.DayFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.StopLossFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.MITFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.MarketType = (" ".PadRight(Convert.ToInt32(5))).ToCharArray();
                            objOeRequest.Remarks = (" ".PadRight(Convert.ToInt32(24))).ToCharArray();
                            objOeRequest.DQFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.MKTFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.Settlor = (" ".PadRight(Convert.ToInt32(fpCol_Qty))).ToCharArray();
                            objOeRequest.ParticipantType = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.SourceFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.GiveUpFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.D2C1Flag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.RetailFIFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.Reserved = (" ".PadRight(Convert.ToInt32(4))).ToCharArray();
                            objOeRequest.ProductID = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.OrderSessionType = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.SecSeriesInd = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();
                            objOeRequest.BuyBackFlag = (" ".PadRight(Convert.ToInt32(1))).ToCharArray();

                            // The (int) cast unboxes the column value and throws unless it is
                            // exactly an Int32. The division is integer division, so 250 becomes
                            // 2.
                            int intMarketProtvalue = Convert.ToInt32((int)dtData.Rows[0]["ORD_MKT_PROT"] / 100);
                            int intClientTypeValue;

                            // Sub-client codes missing from ClientTypeIndex fall back to client
                            // type 0.
                            if (clsBALCommon.gobjclsVariable.ClientTypeIndex.ContainsKey(dtData.Rows[0]["ORD_SUB_CLIENT"].ToString().Trim()) == true)
                                intClientTypeValue = clsBALCommon.gobjclsVariable.ClientTypeIndex[dtData.Rows[0]["ORD_SUB_CLIENT"].ToString().Trim()];
                            else
                                intClientTypeValue = 0;

                            objOeRequest.IntReqHeader.ExcgId = dtData.Rows[0]["ORD_EXCH_ID"].ToString().ToCharArray();
                            // MsgLength is the marshalled size of the whole request struct, taken
                            // before serialization and cast to short.
                            objOeRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objOeRequest);
                            objOeRequest.IntReqHeader.InternalTransCode = -5104;
                            objOeRequest.IntReqHeader.SeqNo = 52453;
                            objOeRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                            objOeRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                            objOeRequest.IntReqHeader.Segment = "E".ToCharArray();

                            objOeRequest.ExchTcode = clsConstantsEnums.CONST_ORDER_CANCEL_INTERNAL;
                            objOeRequest.SecurityId = dtData.Rows[0]["ORD_SEM_SMST_SECURITY_ID"].ToString().ToCharArray();
                            objOeRequest.EntityId = dtData.Rows[0]["ORD_EPM_EM_ENTITY_ID"].ToString().ToCharArray();
                            objOeRequest.ClientId = dtData.Rows[0]["ORD_CLIENT_ID"].ToString().ToCharArray();
                            objOeRequest.ProCLi = dtData.Rows[0]["ORD_PRO_CLIENT"].ToString().ToCharArray();
                            objOeRequest.ParticipantCode = "0".ToCharArray();
                            objOeRequest.CBrokerCode = "broker".ToCharArray();
                            objOeRequest.OrderNum = Convert.ToDouble(dtData.Rows[0]["ORD_ORDER_NO"]);
                            // The cancel carries the next serial number after the latest one.
                            // Example: serial 4 gives 5. A stored serial of 127 gives 128, which
                            // Convert.ToSByte rejects with an OverflowException.
                            objOeRequest.SerialNum = Convert.ToSByte(Convert.ToSByte(dtData.Rows[0]["ORD_SERIAL_NO"]) + 1);
                            objOeRequest.CoverUncoverFlg = "0".ToCharArray();
                            objOeRequest.OpenCloseFlg = "0".ToCharArray();
                            objOeRequest.Acccode = dtData.Rows[0]["ORD_ACC_CODE"].ToString().ToCharArray();
                            objOeRequest.BookType = dtData.Rows[0]["ORD_BTM_BOOK_TYPE"].ToString().ToCharArray();
                            objOeRequest.BuyOrSell = dtData.Rows[0]["ORD_BUY_SELL_IND"].ToString().ToCharArray();
                            // These (int) casts unbox the row values directly, so each column must
                            // hold an Int32. Any other numeric type throws InvalidCastException.
                            objOeRequest.DiscQty = (int)dtData.Rows[0]["ORD_QTY_DISC"];
                            objOeRequest.DiscQtyRemaining = (int)dtData.Rows[0]["ORD_QTY_DISC_REMAINING"];
                            objOeRequest.TotalQtyRemaining = (int)dtData.Rows[0]["ORD_QTY_REMAINING"];
                            objOeRequest.TotalQty = (int)dtData.Rows[0]["ORD_QTY_ORIGINAL"];
                            objOeRequest.QtyFilledToday = (int)dtData.Rows[0]["ORD_QTY_FILLED_TODAY"];
                            objOeRequest.MinFillQty = (int)dtData.Rows[0]["ORD_MIN_FILL_QTY"];
                            objOeRequest.Price = Convert.ToDouble(dtData.Rows[0]["ORD_ORDER_PRICE"]);
                            objOeRequest.TriggerPrice = Convert.ToDouble(dtData.Rows[0]["ord_trigger_Price"]);
                            objOeRequest.GoodTillDate = "".ToCharArray();
                            objOeRequest.MFFlag = dtData.Rows[0]["ORD_MIN_FILL_FLG"].ToString().ToCharArray();
                            objOeRequest.AONFlag = dtData.Rows[0]["ORD_AON_FLG"].ToString().ToCharArray();
                            objOeRequest.IOCFlag = dtData.Rows[0]["ORD_IOC_FLG"].ToString().ToCharArray();
                            objOeRequest.GTCFlag = dtData.Rows[0]["ORD_GTC_FLG"].ToString().ToCharArray();
                            objOeRequest.DayFlag = dtData.Rows[0]["ORD_DAY_FLG"].ToString().ToCharArray();
                            objOeRequest.StopLossFlag = dtData.Rows[0]["ORD_STOP_LOSS_FLG"].ToString().ToCharArray();
                            objOeRequest.MITFlag = ("0").ToCharArray();
                            objOeRequest.MarketType = dtData.Rows[0]["ORD_BTM_EMM_MKT_TYPE"].ToString().ToCharArray();

                            // A database null comes back as DBNull, not null, and Convert.ToString
                            // turns it into "". The second test therefore catches it, and an empty
                            // remark is sent as ";".
                            if (dtData.Rows[0]["ORD_REMARKS"] == null || Convert.ToString(dtData.Rows[0]["ORD_REMARKS"]) == "")
                                objOeRequest.Remarks = (";").ToCharArray();
                            else
                                objOeRequest.Remarks = dtData.Rows[0]["ORD_REMARKS"].ToString().ToCharArray();

                            objOeRequest.Settlor = dtData.Rows[0]["ORD_SETTLER"].ToString().ToCharArray();
                            objOeRequest.DQFlag = dtData.Rows[0]["ORD_DISC_QTY_FLG"].ToString().ToCharArray();
                            objOeRequest.MKTFlag = dtData.Rows[0]["ORD_MKT_FLG"].ToString().ToCharArray();
                            objOeRequest.GoodTillDays = Convert.ToSByte(dtData.Rows[0]["ord_GOOD_TILL_DAYS"]);
                            objOeRequest.ParticipantType = dtData.Rows[0]["ORD_PARTICIPANT_TYPE"].ToString().ToCharArray();
                            objOeRequest.SourceFlag = dtData.Rows[0]["ORD_SOURCE_FLG"].ToString().ToCharArray();

                            // This test relies on Acccode having been set from ORD_ACC_CODE above,
                            // so it must stay after that assignment.
                            if (new string(objOeRequest.Acccode).Trim().Equals("BUYBACKORD"))
                                objOeRequest.BuyBackFlag = "Y".ToCharArray();
                            else
                                objOeRequest.BuyBackFlag = "N".ToCharArray();

                            objOeRequest.GiveUpFlag = ("0").ToCharArray();
                            objOeRequest.D2C1Flag = ("Y").ToCharArray();
                            objOeRequest.RetailFIFlag = dtData.Rows[0]["ORD_FI_RETAIL_FLG"].ToString().ToCharArray();

                            objOeRequest.InternalRefID = Convert.ToDouble(dtData.Rows[0]["ORD_OIB_INT_REF_ID"]);
                            objOeRequest.Reserved = "".ToCharArray();
                            objOeRequest.BasketOrderNo = 0;
                            objOeRequest.Leg2Price = Convert.ToDouble(dtData.Rows[0]["ORD_LEG2_PRICE"]);
                            objOeRequest.TrailPrice = Convert.ToDouble(dtData.Rows[0]["ORD_TRAIL_PRICE"]);
                            objOeRequest.TrailAmt = Convert.ToDouble(dtData.Rows[0]["ORD_TRAIL_AMOUNT"]);
                            objOeRequest.BookProfit = Convert.ToDouble(dtData.Rows[0]["ORD_BOOK_PROFIT"]);
                            objOeRequest.ATOrderType = Convert.ToInt16(dtData.Rows[0]["ORD_AT_ORDER_TYPE"]);
                            objOeRequest.TrailingOrderRefID = Convert.ToDouble(dtData.Rows[0]["ORD_TRL_ORD_REFID"]);
                            objOeRequest.ProductID = dtData.Rows[0]["ORD_PRODUCT_ID"].ToString().ToCharArray();
                            objOeRequest.OrderSessionType = dtData.Rows[0]["ORD_SESSION_ORDER_TYPE"].ToString().ToCharArray();

                            // A database null arrives as DBNull, whose ToString is empty, so a
                            // null series also ends up as an empty array.
                            if (dtData.Rows[0]["ORD_SERIES_IND"] == null)
                                objOeRequest.SecSeriesInd = "".ToCharArray();
                            else
                                objOeRequest.SecSeriesInd = dtData.Rows[0]["ORD_SERIES_IND"].ToString().ToCharArray();

                            objOeRequest.MktProtectPer = Convert.ToSByte(intMarketProtvalue);
                            objOeRequest.CAClientType = Convert.ToSByte(intClientTypeValue);
                            objOeRequest.HandleInst = "1".ToCharArray(); // Fix

                            // ORD_MKT_FLG "0" gives auction number -1. Any other value, including
                            // an empty one, gives -2.
                            if (dtData.Rows[0]["ORD_MKT_FLG"].ToString().Equals("0"))
                                objOeRequest.AuctionNum = -1;
                            else
                                objOeRequest.AuctionNum = -2;
                            // The local IP address is right-padded with spaces to 30 characters.
                            objOeRequest.UserIpAddr = (clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(30)).ToCharArray();

                            String BasketType = String.Empty;

                            // Padding the empty string to one character and taking index 0 yields
                            // a single space.
                            objOeRequest.BasketType = (BasketType.PadRight(1)).ToCharArray()[0];

                            Char SORIndicator = ' ';
                            objOeRequest.SORIndicator = SORIndicator;

                            objOeRequest.TrlAtMktFlag = 'N';

                            // Twiddle is called after every field is set, so the serialized bytes
                            // reflect it.
                            objOeRequest.Twiddle();
                            byte[] arrOeRequest = clsBALCommon.RawSerialize(objOeRequest);
                            // The request goes to the MDI form as raw bytes. Nothing in this
                            // method waits for a reply or refreshes the sheet after sending.
                            clsMain.gobjFrmMdi.SendDataToOrs(arrOeRequest);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-btnOrderCancel_Click",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
        }
        #endregion

		/// <summary>
		/// Closes the shared Oracle connection whenever the form closes, the same way
		/// btnClose_Click does. Exceptions are logged under the btnClose_Click tag.
		/// </summary>
		private void frmFixDirect_FormClosing(object sender, FormClosingEventArgs e)
		{
            try
            {
                clsBALCommon.gobjclsOracleFunction.CloseOracleConnection();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eLogForClient,
                    "frmFixDirect-btnClose_Click",
                    "Exception", ex,
                    "", clsConstantsEnums.EnumCriticality.Normal,
                    clsConstantsEnums.EnumRespOutputColor.eBlack,
                    "", clsConstantsEnums.EnumRequestType.Normal);
            }
		}

	}
}

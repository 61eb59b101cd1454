/*
 * Shows one client's security holdings in a grid and launches buy or sell order entry from a
 * selected row. On load the form finds the client type, sets which columns are visible, subscribes
 * to the socket layer's hold events and sends one hold request. It then pumps messages until the
 * header handler has set mbpackArrived and the data handler has counted NoOfPacs down to zero,
 * with sechold filling up along the way. Each holding then gets its ISIN from the database and
 * becomes one grid row. Buy and Sell map the selected row's ISIN back to a security id and
 * exchange, and UnloadForm detaches the handlers before closing.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsVariables;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using FarPoint.Win.Spread;
using System.Collections.Generic;
using System.Security.Permissions;

namespace EvtaNo.BNCSUI
{
	public partial class frmSecurityDetails : Form
	{
		/// <summary>
		/// Column indexes into fpsTotalLimits_Sheet1, which has nine columns, so the valid indexes
		/// are 0 to 8; grid row i always shows sechold[i].
		/// </summary>
		const int mnSECURITY_COL = 0;
		const int mnISIN_COL = 1;
		const int mnNSE_COL = 2;
		const int mnBSE_COL = 3;
		const int mnSETTLEMEN_COL = 4;
		const int mnPORTFOLIO_COL = 5;
		const int mnHOLDS_COL = 6;
		const int mnTOTALQTY_COL = 7;
		/// <summary>
		/// This column is shown and filled only when msClientType is "NR".
		/// </summary>
		const int mnSettType_COL = 8;
		/// <summary>
		/// Data packets still expected. The header handler sets it, each data packet takes one off,
		/// and empty or failed replies force it to 0; Load's wait loop needs it to be 0.
		/// </summary>
		int NoOfPacs;
		/// <summary>
		/// Set to true once the header reply is handled, whatever its outcome, or when sending the
		/// request fails.
		/// </summary>
		bool mbpackArrived;
		/// <summary>
		/// Collects the records from every data packet in the order they arrive.
		/// </summary>
		List<SUB_NEW_SECURITY_HOLD_RESP> sechold = new List<SUB_NEW_SECURITY_HOLD_RESP>();
		string sql = string.Empty;
		DataTable rs = new DataTable();
        /// <summary>
        /// Reused for each database lookup result in Load.
        /// </summary>
        DataTable data = new DataTable();
        /// <summary>
        /// Used only as the loop counter of the data packet handler; Load declares its own local i.
        /// </summary>
        int i;
        string ISIN;
        /// <summary>
        /// Adds 0x02000000 (WS_EX_COMPOSITED) to the window's extended style so Windows paints the
        /// form and its child controls double-buffered.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
                get { var param = base.CreateParams; param.ExStyle |= 0x02000000; return param; }
        }
        /// <summary>
        /// Taken from the view-limits form in Load; it stays null if that form is not open.
        /// </summary>
        string clientid;
		string msClientType;
		/// <summary>
		/// Set only by the second constructor; SubscribeEvents and UnSubscribeEvents need it.
		/// </summary>
		private clsSocketLayer socketLayer;
		public frmSecurityDetails()
		{
			InitializeComponent();
		}

		public frmSecurityDetails(clsSocketLayer socketLayer)
		{
			InitializeComponent();
			this.socketLayer = socketLayer;
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null comes back as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		//Closing This Form
		public void UnloadForm()
		{
			// Handlers are detached first so no packet handler runs on a closing form. The MDI
			// reference is cleared last, after Close.
			try
			{

				UnSubscribeEvents();
				clsUICommon.Win32Helper.SetForegroundWindow(Handle);
				clsMain.gobjFrmMdi.ReleaseMyForm(this);
				Close();
				clsMain.gobjFrmMdi.gobjfrmSecurityDetails = null;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmObligation", "UnloadForm", ex);
			}
		}

		private void btnClose_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Clears the demat flag that Buy and Sell set, then re-enables the view-limits button
			// that Load disabled.
			try
			{
				clsVariables.gstrCalledFromDemat = false;
				UnloadForm();
				if (clsMain.gobjFrmMdi.gobjfrmViewLimits != null)
				{
					clsMain.gobjFrmMdi.gobjfrmViewLimits.EnableBtnAvailStock();
					clsMain.gobjFrmMdi.gobjfrmViewLimits.Focus();
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "btnClose_Click", ex);
			}
		}

		private void frmSecurityDetails_Load(System.Object eventSender, System.EventArgs eventArgs)
		{
			try
			{
				// Column 3 is the BSE column, hidden in interoperability mode.
				if (clsBALCommon.gobjclsVariable.Interoperability)
					fpsTotalLimits_Sheet1.Columns[3].Visible = false;

				Form frm = this;
				clsUICommon.GetFormSettings(ref frm, EnumFormWindowType.MDIChild);

				if (clsMain.gobjFrmMdi.gobjfrmViewLimits != null)
				{
					// The client id must be known here because the client type queries below and
					// the request sent at the end of Load both use it.
					clientid = clsMain.gobjFrmMdi.gobjfrmViewLimits.GetClientID();
					this.Text = "View Available Stock - for " + this.clientid;
				}

				SubscribeEvents();
				mbpackArrived = false;
				lblErrmsg.Text = "";
				int i;

			    // Looks up the client type in CLIENT_MASTER and tries REMOTE_CLIENT_MASTER only
			    // when no row comes back. If neither table has the client, msClientType keeps its
			    // earlier value, which is null on first load, so the settlement type column is
			    // hidden.
			    data = clsBALCommon.gobjclsFunction.ExecuteReader("select CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID='" + EscapeSql(clientid) + "'");
			    if (data != null && data.Rows.Count > 0)
			    {
			        msClientType = data.Rows[0]["CM_CLIENT_TYPE"].ToString();
			    }
			    else
			    {
			        data = clsBALCommon.gobjclsFunction.ExecuteReader("select CM_CLIENT_TYPE from REMOTE_CLIENT_MASTER where CM_ENTITY_ID='" + EscapeSql(this.clientid) + "'");
			        if (data != null && data.Rows.Count > 0)
			        {
			            msClientType = data.Rows[0]["CM_CLIENT_TYPE"].ToString();
			        }
			    }

				
				// Saved column settings are kept under separate keys for interoperability mode,
				// and they are loaded before the visibility changes below so those changes apply
				// last.
				if (clsBALCommon.gobjclsVariable.Interoperability)
				{
					SettingsManager.LoadFarPointColumnSettting(fpsTotalLimits_Sheet1, "SECURITY_DETAILS_Interop");
				}
				else
				{
					SettingsManager.LoadFarPointColumnSettting(fpsTotalLimits_Sheet1, "SECURITY_DETAILS");
				}
				fpsTotalLimits.AllowColumnMove = false;
				if (!gblnNSE)
					fpsTotalLimits_Sheet1.Columns[mnNSE_COL].Visible = false;

				// In interoperability mode the BSE column is hidden even when gblnBSE is set.
				if (!clsBALCommon.gobjclsVariable.Interoperability)
				{
					if (!gblnBSE)
						fpsTotalLimits_Sheet1.Columns[mnBSE_COL].Visible = false;
				}
				else
					fpsTotalLimits_Sheet1.Columns[mnBSE_COL].Visible = false;

				if (msClientType != "NR")
					fpsTotalLimits_Sheet1.Columns[mnSettType_COL].Visible = false;


				if (clsMain.gobjFrmMdi.gobjfrmViewLimits != null)
				{
					// Load disables the view-limits form's available stock button; btnClose_Click
					// enables it again.
					clsMain.gobjFrmMdi.gobjfrmViewLimits.DisableBtnAvailStock();
				}
				// SubscribeEvents ran earlier in Load, so the header reply to this request cannot
				// arrive before a handler is attached.
				Send_Securityhold_Request();

				// The handlers reach the UI thread through Invoke, and DoEvents lets those calls
				// run inside this loop. For example, a header announcing 3 packets sets NoOfPacs
				// to 3, and three data packets bring it to 0. The loop ends only when
				// mbpackArrived is true and NoOfPacs is 0.
				while ((NoOfPacs != 0 || !mbpackArrived))
				{
					System.Windows.Forms.Application.DoEvents();
				}

				// The grid always has at least 10 rows: 4 holdings give 10 rows, 6 of them blank,
				// and 25 holdings give 25 rows. With no holdings it shows 10 blank rows and
				// returns before filling anything.
				if (sechold.Count != 0)
				{
					if (sechold.Count < 10)
					{
						fpsTotalLimits_Sheet1.RowCount = 10;
					}
					else
					{
						fpsTotalLimits_Sheet1.RowCount = sechold.Count;
					}
				}
				else
				{
					fpsTotalLimits_Sheet1.RowCount = 10;
					return;
				}
				for (i = 0; i <= sechold.Count - 1; i++)
				{
					// Each holding's security id is looked up among non-derivative rows, and the
					// first ISIN found goes into the grid. A missing or empty ISIN is shown as
					// "NA". Buy and Sell later read this ISIN column.
					var secid = clsBALCommon.gobjclsFunction.getString(sechold[i].SecurityId);
					sql = " select  distinct ISIN  from security_exch_map where  symbol = " + "'" + EscapeSql(secid) + "' and SEM_DERIVATIVE_FLG='N'";

				    data = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                   
                    if (data != null && data.Rows.Count > 0)
				    {
				        ISIN = (data.Rows[0]["ISIN"].ToString() != "") ? data.Rows[0]["ISIN"].ToString() : "NA";
				    }
				    else
				    {
                        ISIN = "NA";
				    }
					fpsTotalLimits_Sheet1.Cells[i, mnSECURITY_COL].Text = secid;
					fpsTotalLimits_Sheet1.Cells[i, mnISIN_COL].Text = ISIN;

					// The NSE cell shows the intraday quantity when NSE cash or NSE derivatives is
					// enabled, and "0" otherwise.
					if (gblnNSE || gblnNSEDrv)
					{
						fpsTotalLimits_Sheet1.Cells[i, mnNSE_COL].Text = sechold[i].NseIntraDay.ToString();
					}
					else
					{
						fpsTotalLimits_Sheet1.Cells[i, mnNSE_COL].Text = "0";
					}
					if (gblnBSE)
					{
						fpsTotalLimits_Sheet1.Cells[i, mnBSE_COL].Text = sechold[i].BseIntraDay.ToString();
					}
					else
					{
						fpsTotalLimits_Sheet1.Cells[i, mnBSE_COL].Text = "0";
					}
					fpsTotalLimits_Sheet1.Cells[i, mnSETTLEMEN_COL].Text = sechold[i].InterSettlementQty.ToString();
					fpsTotalLimits_Sheet1.Cells[i, mnPORTFOLIO_COL].Text = sechold[i].PortfolioQty.ToString();
					fpsTotalLimits_Sheet1.Cells[i, mnHOLDS_COL].Text = sechold[i].RelCCQty.ToString();
					// The total always includes the NSE intraday quantity, even when the NSE cell
					// shows "0", and adds BSE intraday only outside interoperability mode.
					// Example: NSE 100, settlement 20, holds 5, portfolio 50 and BSE 30 give 205,
					// or 175 in interoperability mode.
					double totalqty = sechold[i].NseIntraDay + sechold[i].InterSettlementQty + sechold[i].RelCCQty + sechold[i].PortfolioQty;
					if (!clsBALCommon.gobjclsVariable.Interoperability)
					{
						totalqty = totalqty + sechold[i].BseIntraDay;
					}

					fpsTotalLimits_Sheet1.Cells[i, mnTOTALQTY_COL].Text = totalqty.ToString();

					if (msClientType == "NR")
					{
						fpsTotalLimits_Sheet1.Cells[i,mnSettType_COL].Text = clsBALCommon.gobjclsFunction.GetSettlementTypeString(
							sechold[i].SettType).ToString();
					}
					data = null;
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "Load", ex);
			}
		}




		//Sending the CWS request
		private void Send_Securityhold_Request()
		{
			try
			{
				// On any exception the catch block sets NoOfPacs to 0 and mbpackArrived to true,
				// so Load's wait loop ends at once; this also covers a null clientid failing at
				// PadRight.
				INT_SECURITY_FUND_HOLD_REQ objIntSecRequest = new INT_SECURITY_FUND_HOLD_REQ();
				byte[] B = null;

				//***** Building the request Header ************************


				objIntSecRequest.IntReqHeader.InternalTransCode = -7106;
				// The message length is the marshalled size of the whole request structure.
				objIntSecRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objIntSecRequest);
				// NSE takes precedence over BSE. If neither flag is set, ExcgId and Segment keep
				// their default values.
				if (gblnNSE)
				{
					objIntSecRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
					objIntSecRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
				}
				else if (gblnBSE)
				{
					objIntSecRequest.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
					objIntSecRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
				}
				objIntSecRequest.IntReqHeader.SeqNo = 123;
				objIntSecRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
				objIntSecRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				objIntSecRequest.clientid = this.clientid.PadRight(12).ToCharArray();
				// Twiddle runs after every field is set and before RawSerialize, just as the reply
				// handlers call it right after parsing.
				objIntSecRequest.Twiddle();
				B = clsBALCommon.RawSerialize(objIntSecRequest);
				clsMain.gobjFrmMdi.SendDataToOrs(B);
				// Any mouse move over the form clears this text, see frmSecurityDetails_MouseMove.
				lblErrmsg.Text = "WAITING FOR RESPONSE!";
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "Send_Securityhold_Request", ex);
				NoOfPacs = 0;
				mbpackArrived = true;
			}
		}


		//Clearing the messsages
		private void frmSecurityDetails_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
		{
			try
			{
				// Clears any message, including the waiting and error texts set by the request and
				// reply code.
				lblErrmsg.Text = string.Empty;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "MouseMove", ex);
			}
		}

		/// <summary>
		/// Matches the byte[] handler signature so a handler can call itself again through Invoke
		/// on the UI thread.
		/// </summary>
		public delegate void DelegateForCrossThrading(byte[] bytes);

		//Subscribing the Events
		private void SubscribeEvents()
		{
			try
			{
				// The header and data events are handled separately. The header tells how many
				// data packets to expect, and each data packet carries records.
				socketLayer.TC_INT_Security_Hold_RESP_HDR_Received += socketLayer_TC_INT_Security_Hold_RESP_HDR_Received;
				socketLayer.TC_INT_Security_Hold_RESP_Received += socketLayer_TC_INT_Security_Hold_RESP_Received;
			}
			catch (Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "SubscribeEvents", ex);
			}

		}




		private void socketLayer_TC_INT_Security_Hold_RESP_Received(byte[] data)
		{
			// Socket events may be raised off the UI thread, so the call is sent to the UI thread
			// before any control or shared field is touched.
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(socketLayer_TC_INT_Security_Hold_RESP_Received), new object[] { data });
				return;
			}
			try
			{
				INT_NEW_SECURITY_HOLD_RESP objInt_NewSecResp = new INT_NEW_SECURITY_HOLD_RESP();
				objInt_NewSecResp = StructureFactory<INT_NEW_SECURITY_HOLD_RESP>.GetStructure(data);
				objInt_NewSecResp.Twiddle();
				var size = Marshal.SizeOf(objInt_NewSecResp);

				// A good packet with records appends its NoofRecs entries from SubSecurityHold and
				// counts down one packet. An empty packet or an error sets NoOfPacs to 0 so Load's
				// wait can end.
				if (objInt_NewSecResp.IntRespHeader.ErrorId == 0)
				{
					if (objInt_NewSecResp.NoofRecs > 0)
					{
						i = 0;
						for (i = 0; i <= objInt_NewSecResp.NoofRecs - 1; i++)
						{
							sechold.Add(objInt_NewSecResp.SubSecurityHold[i]);
						}
						this.NoOfPacs -= 1;
						lblErrmsg.Text = "";
					}
					else
					{
						lblErrmsg.Text = "No records fetched";
						NoOfPacs = 0;
					}

				}
				else
				{

					lblErrmsg.Text = "Problem with database. Contact system administrator";
					NoOfPacs = 0;
				}

			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "socketLayer_TC_INT_Security_Hold_RESP_Received", ex);
			}

		}

		/// <summary>
		/// Every branch except an exception sets mbpackArrived. Only ErrorId 0 sets NoOfPacs, and a
		/// count of 0 ends the wait right away. The error branches leave NoOfPacs as it is, so the
		/// wait ends only if it is still 0.
		/// </summary>
		private void socketLayer_TC_INT_Security_Hold_RESP_HDR_Received(byte[] data)
		{
			if (InvokeRequired)
			{
				Invoke(new DelegateForCrossThrading(socketLayer_TC_INT_Security_Hold_RESP_HDR_Received), new object[] { data });
				return;
			}
			try
			{
				INT_MDI_ESMM_RESP_HDR objInt_MDI_RespHdr = new INT_MDI_ESMM_RESP_HDR();
				objInt_MDI_RespHdr = StructureFactory<INT_MDI_ESMM_RESP_HDR>.GetStructure(data);
				objInt_MDI_RespHdr.Twiddle();

				if (objInt_MDI_RespHdr.IntRespHeader.ErrorId == 0)
				{
					this.NoOfPacs = objInt_MDI_RespHdr.NoOfPackets;
					if (this.NoOfPacs == 0)
					{
						lblErrmsg.Text = "No records fetched ";
						mbpackArrived = true;
						return;
					}
					else
					{
						mbpackArrived = true;
					}
				}
				else if (objInt_MDI_RespHdr.IntRespHeader.ErrorId == -1)
				{
					lblErrmsg.Text = "Error in execution, contact system administrator  ";
					mbpackArrived = true;
					return;
				}
				else
				{
					lblErrmsg.Text = "Problem with database. Contact system administrator";
					mbpackArrived = true;

				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "socketLayer_TC_INT_Security_Hold_RESP_HDR_Received", ex);
			}

		}

		private void UnSubscribeEvents()
		{
			try
			{
				// Must mirror SubscribeEvents; otherwise the socket layer keeps calling into a
				// closed form.
				socketLayer.TC_INT_Security_Hold_RESP_HDR_Received -= socketLayer_TC_INT_Security_Hold_RESP_HDR_Received;
				socketLayer.TC_INT_Security_Hold_RESP_Received -= socketLayer_TC_INT_Security_Hold_RESP_Received;
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "UnSubscribeEvents", ex);
			}
		}

		private void fpsTotalLimits_KeyUp(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{

			try
			{
				// F1 acts like the Buy button and F2 like the Sell button.
				if (e.KeyCode == Keys.F1)
				{
					btnBuy_Click(sender, e);
				}
				else if (e.KeyCode == Keys.F2)
				{
					btnSell_Click(sender, e);
				}
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails", "fpsTotalLimits_KeyUp", ex);
			}

		}
		private void btnBuy_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			// Set before any check, so it stays true even when Buy returns early; btnClose_Click
			// resets it.
			clsVariables.gstrCalledFromDemat = true;
			string clientcode = string.Empty;
			string symbol = string.Empty;
			string qty = string.Empty;
			string exch = string.Empty;
			string segment = string.Empty;
			string sql = string.Empty;
			string stype = string.Empty;
			string settType = string.Empty;
			DataTable rsTemp = new DataTable();
            

            try
			{
				clientcode = clientid.Trim();

				// ActiveRowIndex below zero means no row is selected. NonEmptyRowCount of zero
				// means the grid holds only the blank padding rows.
				if (fpsTotalLimits_Sheet1.ActiveRowIndex < 0)
				{
					lblErrmsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
					return;
				}
				if (fpsTotalLimits_Sheet1.NonEmptyRowCount == 0)
				{
					lblErrmsg.Text = "Please select Proper row";
					return;
				}
				// The ISIN shown in the grid is the key used to find the security on the exchange.
				symbol = fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnISIN_COL].Value.ToString();

				double sQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnTOTALQTY_COL].Text);


				stype = "";
				if (msClientType == "NR")
					settType = fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnSettType_COL].Text.ToString();

				// When the ISIN maps to several rows, the row whose exchange matches the user's
				// exchange is used. A single row is taken whatever its exchange. If nothing
				// matches, or no row is found, exch and segment stay empty and order entry still
				// opens.
				sql = "Select SEM_SMST_SECURITY_ID,SEM_EXM_EXCH_ID from SECURITY_EXCH_MAP where ISIN ='" + EscapeSql(symbol.Trim()) + "'";
			    rsTemp = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                if (rsTemp != null && rsTemp.Rows.Count > 0)
				{
					if (rsTemp.Rows.Count > 1)
					{
						//For a single ISIN, the securities are appearing mutliple times
						//in SECURITY_EXCH_MAP, such records are spread across multiple exchanges
						//So for buy and sell order, we need to find the record which is relevant for
						//current logged in user exchange. Based on that we need to display Security id

						for (int i = 0; i <= rsTemp.Rows.Count - 1; i++)
						{
							if (rsTemp.Rows[i]["SEM_EXM_EXCH_ID"].ToString().Trim() == clsBALCommon.gobjclsVariable.UserExchange)
							{
								exch = rsTemp.Rows[i]["SEM_EXM_EXCH_ID"].ToString();
								segment = rsTemp.Rows[i]["SEM_SMST_SECURITY_ID"].ToString();
								break;
							}
						}
					}
					else
					{
						exch = rsTemp.Rows[0]["SEM_EXM_EXCH_ID"].ToString();
						segment = rsTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
					}
				}

                // The security id is passed in the segment variable, and stype is always empty.
                clsMain.gobjFrmMdi.ShowOrderEntryFromDemat("E", exch, "EQUITY", segment, frmMDI.EnumLoadUnload.Load, EnumOrderSide.BUY, stype, clientcode, settType);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails_btnBuy_Click", String.Empty, ex);
			}

		}
        

		/// <summary>
		/// Works the same way as btnBuy_Click step by step, except that it opens order entry on the
		/// sell side.
		/// </summary>
		private void btnSell_Click(System.Object eventSender, System.EventArgs eventArgs)
		{
			clsVariables.gstrCalledFromDemat = true;
			string clientcode = string.Empty;
			string symbol = string.Empty;
			var odrType = string.Empty;
			string qty = string.Empty;
			string exch = string.Empty;
			string segment = string.Empty;
			string sql = string.Empty;
			string stype = string.Empty;
			string settType = string.Empty;
			DataTable rsTemp = new DataTable();

			try
			{
				clientcode = clientid.Trim();

				if (fpsTotalLimits_Sheet1.ActiveRowIndex < 0)
				{
					lblErrmsg.Text = clsBALCommon.gobjclsFunction.GetResourceString("SELECTROW_ERRMSG");
					return;
				}
				if (fpsTotalLimits_Sheet1.NonEmptyRowCount == 0)
				{
					lblErrmsg.Text = "Please select Proper row";
					return;
				}
				symbol = fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnISIN_COL].Value.ToString();

				double sQty = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnTOTALQTY_COL].Text);


				stype = "";
				if (msClientType == "NR")
					settType = fpsTotalLimits_Sheet1.Cells[fpsTotalLimits_Sheet1.ActiveRowIndex, mnSettType_COL].Text.ToString();

				// Looks up the selected ISIN's security id and exchange the same way Buy does.
				sql = "Select SEM_SMST_SECURITY_ID,SEM_EXM_EXCH_ID from SECURITY_EXCH_MAP where ISIN ='" + EscapeSql(symbol.Trim()) + "'";
                rsTemp = clsBALCommon.gobjclsFunction.ExecuteReader(sql);
                if (rsTemp != null && rsTemp.Rows.Count > 0)
				{
					if (rsTemp.Rows.Count > 1)
					{
						//For a single ISIN, the securities are appearing mutliple times
						//in SECURITY_EXCH_MAP, such records are spread across multiple exchanges
						//So for buy and sell order, we need to find the record which is relevant for
						//current logged in user exchange. Based on that we need to display Security id

						for (int i = 0; i <= rsTemp.Rows.Count - 1; i++)
						{
							if (rsTemp.Rows[i]["SEM_EXM_EXCH_ID"].ToString().Trim() == clsBALCommon.gobjclsVariable.UserExchange)
							{
								exch = rsTemp.Rows[i]["SEM_EXM_EXCH_ID"].ToString();
								segment = rsTemp.Rows[i]["SEM_SMST_SECURITY_ID"].ToString();
								break;
							}

						}
					}
					else
					{
						exch = rsTemp.Rows[0]["SEM_EXM_EXCH_ID"].ToString();
						segment = rsTemp.Rows[0]["SEM_SMST_SECURITY_ID"].ToString();
					}
				}

                // As in Buy, the security id travels in segment, and exch may be empty when no
                // exchange matched.
                clsMain.gobjFrmMdi.ShowOrderEntryFromDemat("E", exch, "EQUITY", segment, frmMDI.EnumLoadUnload.Load, EnumOrderSide.SELL, stype, clientcode, settType);
			}
			catch (Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.EXCEPTION_LOG, "frmSecurityDetails_btnSell_Click", String.Empty, ex);
			}

		}
	}
}

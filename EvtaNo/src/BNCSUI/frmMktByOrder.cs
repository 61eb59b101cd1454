/*
 * Shows five buy and five sell price levels for one security in two grids, with high, low, average
 * and last traded price and total quantities beside them. PopulateDataFrmQuery or
 * PopulateDataFrmMktWtch fills the contract boxes and calls AddTokenIdToBcast. That method
 * validates the security, stores its token in mstrNSEIntSecID and moves the broadcast subscription
 * to it. Broadcasts carrying that token update the grids through UpdateFromBroadcast. For
 * equities, SendMBOReq also sends a request to the order server, and the reply fills the grids
 * through LoadExchData. Both incoming paths move onto the UI thread before writing, and closing
 * the form detaches the handlers and drops the token.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using EvtaNo;
using System.Runtime.InteropServices;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	/// <summary>
	/// Summary description for frmMktByOrder.
	/// </summary>
	public class frmMktByOrder : System.Windows.Forms.Form
	{
		#region Instance Variables and Constants
		#region Variables
		/// <summary>
		/// The mstrSel fields are copied from the text boxes by GetSecID and read by ShowMBPData.
		/// mstrNSEIntSecID holds the validated token. Until AddTokenIdToBcast sets it, it is null,
		/// so no broadcast token string compares equal to it.
		/// </summary>
		private string mstrSelExch, mstrSelInst, mstrSelSymb, mstrSelExpDt, mstrSelOpt, mstrNSEIntSecID;
		/// <summary>
		/// result is the out target of the strike price parse in GetSecID, and stkPrc receives the
		/// same value right after.
		/// </summary>
		private double result;
		private double stkPrc;
		/// <summary>
		/// Order server socket layer; its TC_INT_DRV_MBO_RESP event delivers raw reply bytes to
		/// mobjSocket_TC_INT_DRV_MBO_RESP.
		/// </summary>
		clsSocketLayer mobjSocket;
		/// <summary>
		/// Broadcast layer; it raises OnMBO_MBP_BcastArrival and takes the AddTokenIdToBcast and
		/// RemoveTokenIdFromBcast calls that choose which tokens are sent.
		/// </summary>
		clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// Read by PopulateDataFrmMktWtch, so it must be assigned through MktSnapShot before that
        /// call; if it is still null there, the null reference is caught and logged, and the boxes
        /// stay as they were.
        /// </summary>
        MarketWatchSnapShot mktSnapShot;
        BlotterSnapShot blotterSnapShot;
	    public MarketWatchSnapShot MktSnapShot
	    {
	        get { return mktSnapShot;}
            set { mktSnapShot = value;}
	    }

        /// <summary>
        /// Windows reads these parameters when the window handle is created, so the extra style is
        /// in force from the first paint onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Under code access security, any caller reading this property must hold unmanaged
            // code permission.
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                CreateParams createparams = base.CreateParams;
                // WS_EX_COMPOSITED paints the window and its children with double buffering, which
                // keeps the grids from flickering under frequent updates.
                createparams.ExStyle |= (int)ExtendedWindowStyles.WS_EX_COMPOSITED;
                return createparams;
            }
        }

        public BlotterSnapShot BlotterSnapShot
        {
            get { return blotterSnapShot; }
            set { blotterSnapShot = value; }
        }
        
		#endregion
		
		//new delegate 
		public delegate void OpenQueryForms(object sender,KeyEventArgs e,clsConstantsEnums.EnumQueries _enumQueries);
				
		/// <summary>
		/// Signature matches the broadcast handler so that handler can re-post itself through
		/// BeginInvoke.
		/// </summary>
		public delegate void ORSResp(RaldeVia.DrataVex.BcastLib.BroadcastStructures.MS_MBO_MBP_BCAST MBP );

		#endregion


		#region Constructor and Destructor

		/// <summary>
		/// Both socket objects must be non-null, since SubscribeEvents attaches handlers to them.
		/// InitializeComponent runs first because the later steps set text and settings on its
		/// controls.
		/// </summary>
		public frmMktByOrder(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
		{
			// Both sockets are stored before any setup runs, because SubscribeEvents at the end of
			// the constructor dereferences them.
			this.mobjSocket  = mobjSocket;
			this.mobjBroadCastSocket  = mobjBroadCastSocket;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//telling the form to attach the events 
			InitializeResources();
			InitializeSpread();			
			// Subscribing last means no reply or broadcast can reach the handlers before the grids
			// have been shaped.
			SubscribeEvents();
		}

		#endregion		
		#region MBP functions		

		#region FormEvents

		/// <summary>
		/// GetFormSettings takes a Form by ref, and this cannot be passed by ref, so a local copy
		/// of the reference is passed instead. Captions then come from the resource manager one at
		/// a time. If a lookup throws, the remaining controls keep their designer text and the
		/// exception is logged.
		/// </summary>
		private void InitializeResources()
		{
			try
			{
                Form lfrmForm = this;
                clsUICommon.GetFormSettings(ref lfrmForm, clsConstantsEnums.EnumFormWindowType.MBPCollectionForm);
				this.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder");
				btnClose.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_btnClose");
				btnQuery.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_btnQuery");
				lblExch.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblExch");
				lblMkt.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblMkt");
				lblInstrument.Text							= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblInstrument");
				lblSymbol.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblSymbol");
				lblExpDt.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblExpDt");
				lblOpt.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblOpt");
				lblStrikePrice.Text							= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblStrikePrice");
				lblHigh.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblHigh");
				lblLow.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblLow");
				lblATP.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblATP");
				lblLTP.Text									= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblLTP");		
				lblTotalBuyQty.Text							= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblTotalBuyQty");
				lblVolume.Text								= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblVolume");
				lblTotalSellQty.Text						= clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMktByOrder_lblTotalSellQty");
			}
			catch(Exception ex)
			{
				// Every method in this form catches and logs its own exceptions, so no failure
				// here reaches the constructor.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "InitializeResources", ex);
			}
		}	

		private void InitializeSpread()
		{
			try
			{                
                // management of settings
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "MarketByOrderBuy");
                SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "MarketByOrderSell");

				// Forces five rows and three columns after the saved column settings are applied,
				// so the grid shape is five by three whatever LoadFarPointColumnSettting set.
				LoadMBPSettings(ref fpBuy);
				LoadMBPSettings(ref fpSell);
				
				GetFarSpreadSettings();
			}
			catch(Exception ex)
			{
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "InitializeSpread", ex);
			}
		}
		/// <summary>
		/// The grid is taken by ref but never reassigned. Besides fixing the shape, this turns off
		/// column and row moves, drag and drop, undo and column resizing, so the fixed column order
		/// that the update loops write into cannot be changed by the user. ClearGrids also calls
		/// this after Rows.Clear, and there setting RowCount to 5 brings back five empty rows.
		/// </summary>
		private void LoadMBPSettings(ref FpSpread grid)
		{
			try
			{
				// A null grid is skipped silently rather than logged.
				if (grid == null)
				{
					return;
				}
				grid.AllowColumnMove							= false;
				grid.AllowRowMove								= false;
				grid.AllowDragDrop								= false;
				grid.AllowUndo									= false;
				grid.Sheets[0].Columns.Default.Resizable		= false;
				grid.Sheets[0].RowCount							= 5;
				grid.Sheets[0].ColumnCount						= 3;
				grid.VerticalScrollBarPolicy					= FarPoint.Win.Spread.ScrollBarPolicy.Never;
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "LoadMBPSettings", ex);
			}
		}

		private void GetFarSpreadSettings()
		{
			try
			{
				// Inserting five rows at the top gives each sheet ten rows; row 5 is then the
				// first of the original five, whose quantity and price cells are made bold.
				// ClearGrids resets each sheet to five rows without calling this method again.
				fpBuy_Sheet1.Rows.Add(0,5);
				// Each bold font copies the form's own font name, size and unit and changes only
				// the style. On the buy sheet, columns 1 and 2 (quantity and price) are bolded; on
				// the sell sheet, columns 0 and 1 (price and quantity) are bolded, matching the
				// mirrored column order.
				fpBuy_Sheet1.Cells[5,1].Font				= new Font(this.Font.Name,this.Font.Size,FontStyle.Bold,this.Font.Unit);
				fpBuy_Sheet1.Cells[5,2].Font				= new Font(this.Font.Name,this.Font.Size,FontStyle.Bold,this.Font.Unit);
				fpSell_Sheet1.Rows.Add(0,5);
				fpSell_Sheet1.Cells[5,0].Font				= new Font(this.Font.Name,this.Font.Size,FontStyle.Bold,this.Font.Unit);
				fpSell_Sheet1.Cells[5,1].Font				= new Font(this.Font.Name,this.Font.Size,FontStyle.Bold,this.Font.Unit);
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "GetFarSpreadSettings", ex);
			}
		}
		#endregion 

		#region COM EVENTS

		private void SubscribeEvents()
		{
			// Socket replies reach mobjSocket_TC_INT_DRV_MBO_RESP, and broadcasts reach
			// mobjBroadCastSocket_OnMBO_MBP_BcastArrival; both arrive off the UI thread.
			mobjSocket.TC_INT_DRV_MBO_RESP				    += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBO_RESP);
			mobjBroadCastSocket.OnMBO_MBP_BcastArrival		+= new clsBcastHandlerLayer.DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler(mobjBroadCastSocket_OnMBO_MBP_BcastArrival);
		}
		
		private void UnSubscribeEvents()
		{
			// Removal works with fresh delegate instances because delegates with the same target
			// and method compare equal, so the handlers added in SubscribeEvents are the ones
			// removed.
			mobjSocket.TC_INT_DRV_MBO_RESP				    -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBO_RESP);
			mobjBroadCastSocket.OnMBO_MBP_BcastArrival		-= new clsBcastHandlerLayer.DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler(mobjBroadCastSocket_OnMBO_MBP_BcastArrival);
		}
		
		private void UnSubscribeBcastEvents()
		{
			try
			{
				// msSecId stays empty until the first successful AddTokenIdToBcast, so there is
				// nothing to remove before then.
				if (msSecId!="")
				{
					// The exchange and instrument passed are the ones stored alongside the token
					// at the last successful subscription, not the current box text.
					mobjBroadCastSocket.RemoveTokenIdFromBcast(msExchId,msSecId,msInstId);
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "UnSubscribeBcastEvents", ex);
			}
		}
		#endregion

		#region FormEvents
		
		private void frmMktByOrder_Load(object sender, System.EventArgs e)
		{
			// The form is placed on Load rather than in the constructor, so positioning happens
			// once the window is about to be shown.
			SetPosition();
		}

		private void SetPosition()
		{
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomCenter);
		}
		#endregion
		

		#region Receive Section

		/// <summary>
		/// On the broadcast thread InvokeRequired is true, so the handler re-posts itself. The
		/// re-posted call runs on the UI thread, where the check is false and the filter runs. The
		/// exchange match is an exact string comparison after trimming: a header exchange of "NSE "
		/// becomes "NSE" and matches a box holding "NSE".
		/// </summary>
		private void mobjBroadCastSocket_OnMBO_MBP_BcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.MS_MBO_MBP_BCAST MBP)
		{
			try
			{
				if (this.InvokeRequired)
				{
					// BeginInvoke queues the update on the UI thread without making the broadcast
					// thread wait for it.
					this.BeginInvoke(new ORSResp(mobjBroadCastSocket_OnMBO_MBP_BcastArrival), new object[] {MBP});
					return;
				}
				// Only broadcasts for the exchange in the box and the token chosen in
				// AddTokenIdToBcast reach the grids; all others are dropped.
				if ((MBP.bHeader.ExchID).Trim() == txtExch.Text && MBP.MboMbpData.Token_Id.ToString() == this.mstrNSEIntSecID)
                {
                    // UpdateFromBroadcast repeats the token check itself, so it is safe to call
                    // directly from other code as well.
                    UpdateFromBroadcast(MBP);
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "mobjBroadCastSocket_OnMBO_MBP_BcastArrival", ex);
			}
		}

        //contains the UI That updation which is called from broadcast arraival and collection 
        //so that no seperate locks are needed

        public void UpdateFromBroadcast(RaldeVia.DrataVex.BcastLib.BroadcastStructures.MS_MBO_MBP_BCAST MBP)
        {
            try
            {
                // i indexes buy records starting at 0, and lintCounter indexes sell records
                // starting at 5, inside the same MBORecords array.
                int i = 0, lintCounter = 5;
                if (MBP.MboMbpData.Token_Id.ToString() == mstrNSEIntSecID)
                {
                    // The lock object is static, so every open instance of this form serialises
                    // its grid updates on the same monitor.
                    System.Threading.Monitor.Enter(frmMktByOrder.mkboThread);
                    // Records 0-4 are buy levels and 5-9 are sell levels; i walks the buy side and
                    // lintCounter the sell side. The loop stops at the first level with zero
                    // quantity on either side, and rows it does not reach keep what they showed
                    // before. Example: if buy record 2 has zero quantity, the loop breaks at j = 2
                    // before writing sell row 2, so buy and sell rows 2 to 4 are left unchanged.
                    for (int j = 0; j <= 4; j++)
                    {
                        // A level counts as empty when its quantity, formatted with no decimals,
                        // reads "0"; the raw number is never compared.
                        if (clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[i].Qty.ToString(), 0) == "0")
                            break;
                        // Buy sheet columns are marker, quantity, price; the sell sheet mirrors
                        // them as price, quantity, marker.
                        fpBuy_Sheet1.Cells[j, 0].Value = "1";
                        fpBuy_Sheet1.Cells[j, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[i].Qty.ToString(), 0);
                        // Prices use mintDecimalCount decimals, while quantities above use 0.
                        fpBuy_Sheet1.Cells[j, 2].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[i].Price.ToString(), mintDecimalCount);
                        i = i + 1;
                        if (clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[lintCounter].Qty.ToString(), 0) == "0")
                            break;
                        fpSell_Sheet1.Cells[j, 0].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[lintCounter].Price.ToString(), mintDecimalCount);
                        fpSell_Sheet1.Cells[j, 1].Value = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MBORecords[lintCounter].Qty.ToString(), 0);
                        fpSell_Sheet1.Cells[j, 2].Value = "1";
                        lintCounter = lintCounter + 1;
                    }
                    // The summary boxes are rewritten on every matching broadcast, even when the
                    // loop broke at j = 0 and no grid row changed.
                    txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.HighPrice.ToString(), mintDecimalCount);
                    txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.LowPrice.ToString(), mintDecimalCount);
                    txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.AverageTradePrice.ToString(), mintDecimalCount);
                    txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.LastTradedPrice.ToString(), mintDecimalCount);
                    txtTotalTrededVol.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.VolTradedToday.ToString(), 0);
                    txtTotalBuyQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.TotalBuyQty.ToString(), 0);
                    txtTotalSellQty.Text = clsBALCommon.gobjclsFunction.Moneyformat(MBP.MboMbpData.TotalSellQty.ToString(), 0);
                    // Only the grid and box writes are inside the monitor; the token check above
                    // runs outside it.
                    System.Threading.Monitor.Exit(frmMktByOrder.mkboThread);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "UpdateFromBroadcast", ex);
            }
        }

		/// <summary>
		/// Called on the socket thread with the raw reply bytes. After marshalling, it decodes them
		/// into INT_MBO_RESP and hands the result to LoadExchData unless the error id says
		/// otherwise.
		/// </summary>
		private void mobjSocket_TC_INT_DRV_MBO_RESP(byte[] data)
		{
			try
			{
				if (this.InvokeRequired)
				{
                    // Invoke blocks the socket thread until the UI thread has handled the reply;
                    // PopulateMBPResp must keep the byte[] signature of this handler.
                    this.Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_MBO_RESP), new object[] { data });
					return;
				}
				// The empty instance only supplies the type that ConvertByteTOStructure maps the
				// bytes onto.
				InteractiveStructure.INT_MBO_RESP lMBO_Recv				= new InteractiveStructure.INT_MBO_RESP();
				
				// Any earlier inline message, such as the BSE rejection from AddTokenIdToBcast, is
				// cleared on each reply.
				lblErrMsg.Text = String.Empty;				
				
				lMBO_Recv			= (InteractiveStructure.INT_MBO_RESP)clsBALCommon.ConvertByteTOStructure(data,lMBO_Recv.GetType());
				
				// The structure is converted with twiddle before any field, including the error
				// id, is read.
				lMBO_Recv.twiddle();
				
				string lstrExchID		= clsBALCommon.gobjclsFunction.getString(lMBO_Recv.IntRespHeader.ExcgId).Trim();
				
				// Only error id 430 stops here. Every other value, zero or not, goes on to
				// LoadExchData and overwrites the grids.
				if(lMBO_Recv.IntRespHeader.ErrorId==430)//Initilization Completed Msg
				{
					//do nothing
					return;
				}
				
				// The trimmed exchange id is passed along, but the rows are filled only from the
				// record array and price fields.
				LoadExchData(lMBO_Recv,lstrExchID);
				
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "mobjSocket_TC_INT_DRV_MBO_RESP", ex);
			}
		}	

		#endregion

		#region MBPRegion

		/// <summary>
		/// Besides resetting the rows, the seven summary boxes are blanked, so ShowMBPData shows an
		/// empty form until a reply arrives.
		/// </summary>
		private void ClearGrids()
		{
			try
			{
				fpBuy_Sheet1.Rows.Clear();
				fpSell_Sheet1.Rows.Clear();
				LoadMBPSettings(ref fpBuy);
				LoadMBPSettings(ref fpSell);
				txtHigh.Text				= "";
				txtLow.Text					= "";
				txtATP.Text					= "";
				txtLTP.Text					= "";
				txtTotalTrededVol.Text		= "";
				txtTotalBuyQty.Text			= "";
				txtTotalSellQty.Text		= "";
			
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "ClearGrids", ex);
			}
		}

		/// <summary>
		/// Public so the caller can lock the contract fields. The designer already makes these
		/// boxes read-only; disabling them also stops them from taking focus.
		/// </summary>
		public void DisableControls()
		{
			try
			{
				txtExch.Enabled = false;
				txtSymbol.Enabled = false;
				txtMktTyp.Enabled = false;
				txtInst.Enabled = false;
				txtExpDt.Enabled = false;
				txtStrikePr.Enabled = false;
				txtOptTyp.Enabled = false;
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "DisableControls", ex);
			}
		}

		//For Querying from Toolbar and MktWatch
		public void PopulateDataFrmQuery(string exch,string inst,string symbol,string expDt,string opt,string strikePrc,string token,string mktTyp)
		{
			try
			{
				// The incoming values are written into the boxes first, because AddTokenIdToBcast
				// reads the security back from the boxes rather than from these parameters.
				txtExch.Text = exch;
				txtSymbol.Text = symbol;
				txtMktTyp.Text = mktTyp;
				// marketType is the copy later padded into the request by ShowMBPData.
				marketType = txtMktTyp.Text;
				txtInst.Text = inst;
				// The trimmed instrument type decides which contract fields apply. A null argument
				// leaves that box's previous text in place.
				if (clsBALCommon.gobjclsVariable.coll_FUTURES [txtInst.Text.Trim()])
				{
					if(expDt != null)
					{
						txtExpDt.Text = expDt ;
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS [txtInst.Text.Trim()])
				{
					if(expDt != null)
					{
						txtExpDt.Text = expDt ;
					}
					if(strikePrc != null)
					{
						txtStrikePr.Text = strikePrc;
					}
					if(opt != null)
					{
						txtOptTyp.Text = opt;
					}
				}
				else
				{
					// For instruments that are neither futures nor options, all three contract
					// fields are blanked, so validation sees empty expiry, strike and option
					// values.
					txtExpDt.Text = "";
					txtStrikePr.Text = "";
					txtOptTyp.Text = "";
				}
				// Any validation failure is reported by AddTokenIdToBcast itself; this method
				// returns normally either way.
				AddTokenIdToBcast();
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "PopulateDataFrmQuery", ex);
			}
		}
		
		/// <summary>
		/// Works like PopulateDataFrmQuery, but takes every value from mktSnapShot and looks up the
		/// instrument type from the snapshot rather than from the box.
		/// </summary>
		public void PopulateDataFrmMktWtch()
		{
			try
			{
				txtExch.Text = mktSnapShot.ExchID;
				txtSymbol.Text = mktSnapShot.SecurityName;
				txtMktTyp.Text = mktSnapShot.MktType;
				marketType = txtMktTyp.Text;
				txtInst.Text = mktSnapShot.InstrumentType;
				// The futures and options lookups use the trimmed snapshot value; a null
				// InstrumentType throws here, and the exception is caught and logged after the
				// first four boxes have already been written.
				if (clsBALCommon.gobjclsVariable.coll_FUTURES [mktSnapShot.InstrumentType.Trim()])
				{
					if(mktSnapShot.ExpiryDate != null)
					{
						txtExpDt.Text = mktSnapShot.ExpiryDate;
					}
				}
				else if (clsBALCommon.gobjclsVariable.coll_OPTIONS [mktSnapShot.InstrumentType.Trim()])
				{
					if(mktSnapShot.ExpiryDate != null)
					{
						txtExpDt.Text = mktSnapShot.ExpiryDate;
					}
					if(mktSnapShot.StrikePrice != null)
					{
						txtStrikePr.Text = mktSnapShot.StrikePrice;
					}
					if(mktSnapShot.OptionType != null)
					{
						txtOptTyp.Text = mktSnapShot.OptionType;
					}
				}
				else
				{
					txtExpDt.Text = "";
					txtStrikePr.Text = "";
					txtOptTyp.Text = "";
				}
				AddTokenIdToBcast();
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "PopulateDataFrmMktWtch", ex);
			}
		}

		/// <summary>
		/// Receives the token from the validation call by ref. It is reset at the start of each
		/// AddTokenIdToBcast, so a failed validation leaves it empty.
		/// </summary>
		private string _TokenId					= string.Empty;
		/// <summary>
		/// Prices are formatted with this many decimals; quantities and volumes use 0.
		/// </summary>
		private short mintDecimalCount			= 2;
		/// <summary>
		/// msSecId, msExchId and msInstId record the currently subscribed token and the exchange
		/// and instrument it was added with. UnSubscribeBcastEvents uses them to remove that exact
		/// subscription.
		/// </summary>
		private string msSecId					= string.Empty;
		private string msExchId					= string.Empty;
		private string msInstId					= string.Empty;

		/// <summary>
		/// Validates the security now shown in the boxes and, on success, swaps the broadcast
		/// subscription from the previous token to the new one. Validation goes through the spread
		/// or normal check depending on market type. Early returns for a missing expiry or a BSE
		/// spread leave every field and the subscription untouched.
		/// </summary>
		private void AddTokenIdToBcast()
		{
			try
			{
				_TokenId =  string.Empty;
				
				// All inputs are read once into locals so both validation branches see the same
				// values.
				string strSymb 						= txtSymbol.Text;
				string strInst 						= txtInst.Text;
				string strExpiryDate 				= txtExpDt.Text;
				string strOptType 					= txtOptTyp.Text;
				string strExchange					= txtExch.Text;
				string strStrPrc 					= txtStrikePr.Text;
				string strMktType					= txtMktTyp.Text;				
				
				// The futures and options lookups use the trimmed instrument text.
				if((clsBALCommon.gobjclsVariable.coll_FUTURES [txtInst.Text.Trim()]) || (clsBALCommon.gobjclsVariable.coll_OPTIONS [txtInst.Text.Trim()]))
				{
					// Futures and options cannot be resolved to a token without an expiry date;
					// the method returns before touching the subscription.
					if (txtExpDt.Text == "")
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Contract Descriptor cannot be null", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
				
				// Market type SS is validated as a spread security; on BSE it is rejected with a
				// message in the form instead of a dialog, and the subscription is left as it was.
				if(strMktType == "SS")
				{
					if(strExchange == "BSE")
					{
						lblErrMsg.Text			= "Mkt SS not allowed in BSE";
						return;
					}

					// A true result means _TokenId now holds the spread security's token.
					if(clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(strSymb,strInst,strExpiryDate,strOptType,strStrPrc,strExchange,ref _TokenId))
					{
						// Incoming broadcasts are matched against mstrNSEIntSecID, so updates for
						// the new token are accepted from this point.
						this.mstrNSEIntSecID		= _TokenId;
                        
						// UnSubscribeBcastEvents removes the token held in msSecId, msExchId and
						// msInstId, so it must run while those fields still describe the previous
						// security. Assigning them first would remove the token just chosen.
						UnSubscribeBcastEvents();
                       
						// The new token is added only after the old one has been removed, so at
						// most one token from this form is subscribed at a time.
						mobjBroadCastSocket.AddTokenIdToBcast(strExchange,_TokenId,strInst);
                        
						msSecId					= _TokenId;
						msExchId				= strExchange;
						msInstId				= strInst;
					}
					else
					{
						clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security", MessageBoxButtons.OK, MessageBoxIcon.Error);
						// On failure the previous token stays in mstrNSEIntSecID and stays
						// subscribed, so the grids keep following the earlier security.
						_TokenId = string.Empty;
					}
				}
				else
				{
					// Every market type other than SS goes through the ordinary security check,
					// with the same arguments.
					if(clsBALCommon.gobjclsFunction.ValidateSecurity(strSymb,strInst,strExpiryDate,strOptType,strStrPrc,strExchange,ref _TokenId))
					{
						// As in the spread branch, the broadcast filter follows the new token at
						// once, and the old subscription is removed before the stored fields are
						// overwritten.
						this.mstrNSEIntSecID		= _TokenId;
                        
						UnSubscribeBcastEvents();
						
						mobjBroadCastSocket.AddTokenIdToBcast(strExchange,_TokenId,strInst);
                        
						msSecId					= _TokenId;
						msExchId				= strExchange;
						msInstId				= strInst;
					}
					else
					{
						// The dialog is modal, so the caller continues only after the user
						// dismisses it.
						clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security", MessageBoxButtons.OK, MessageBoxIcon.Error);
						_TokenId = string.Empty;
					}
				}						
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "AddTokenIdToBcast", ex);
			}
		}

        /// <summary>
        /// Builds an INT_MBO_REQ for the selected security and sends it through the MDI form. The
        /// reply later arrives in mobjSocket_TC_INT_DRV_MBO_RESP. Callers must run GetSecID first,
        /// because the equity test and symbol come from the mstrSel fields.
        /// </summary>
        private void ShowMBPData(string lstrExchID, string lstrSecID)
		{
			try
			{
				InteractiveStructure.INT_MBO_REQ lnewOrder								= new InteractiveStructure.INT_MBO_REQ();
				// Grids are emptied before the request so the levels of a previous security are
				// not shown while the reply is awaited.
				ClearGrids();
				// For equities lstrSecID is not used; the symbol identifies the security instead.
				if (mstrSelInst=="EQUITY")
				{
                    // Both branches use the same transaction code and differ only in the security
                    // field and the segment.
                    lnewOrder.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.IntTCMsMboSubscribe);//-6607;
					// The fixed widths (30 for the security, 24 for the exchange, 5 for market
					// type) pad each value to its field in the request structure. Equity requests
					// carry the symbol and segment E; others carry the token and segment D.
					lnewOrder.SecurityId						= mstrSelSymb.PadRight(30).ToCharArray(); 
					lnewOrder.IntReqHeader.Segment				= "E".PadRight(1).ToCharArray();
				}
				else
				{
                    lnewOrder.IntReqHeader.InternalTransCode = System.Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.IntTCMsMboSubscribe);//-6607;
					lnewOrder.SecurityId						= lstrSecID.PadRight(30).ToCharArray();
					lnewOrder.IntReqHeader.Segment				= "D".PadRight(1).ToCharArray();
				}
				// Every request carries the fixed sequence number 1000.
				lnewOrder.IntReqHeader.SeqNo	    					= 1000;
				// MsgLength is the marshalled size of the whole request and must be set before the
				// structure is serialised.
				lnewOrder.IntReqHeader.MsgLength							= (short) Marshal.SizeOf(lnewOrder);
				// Login id and user type come from the shared session objects and are converted to
				// the header's integer and character fields.
				lnewOrder.IntReqHeader.UserIdOrLogPktId					= System.Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
				lnewOrder.IntReqHeader.UserTypeOrLogInfoType				= System.Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
				// The exchange is padded to 24 characters; an id longer than that is not truncated
				// here.
				lnewOrder.IntReqHeader.ExcgId							= lstrExchID.PadRight(24).ToCharArray(); 				
				// marketType is set only by PopulateDataFrmQuery or PopulateDataFrmMktWtch, so one
				// of them must run before a request is built.
				lnewOrder.MktType									= marketType.PadRight(5).ToCharArray(); 

				// Converts all Strings to the Correct Format
				lnewOrder.Twiddle();

				// Serialised only after Twiddle, so the bytes sent are the converted form.
				byte[] data 										= clsBALCommon.RawSerialize(lnewOrder);

                // Sending goes through the MDI form's connection, not through mobjSocket, which is
                // used only to receive.
                clsMain.gobjFrmMdi.SendDataToOrs(data);

			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "ShowMBPData", ex);
			}
		}

		/// <summary>
		/// Copies the box contents into the mstrSel fields and reports whether a validated token
		/// exists. It is public, so callers can test for a selected security without sending
		/// anything.
		/// </summary>
		public bool GetSecID()
		{
			try
			{
				mstrSelExch	= txtExch.Text;
				mstrSelInst	= txtInst.Text;
				mstrSelSymb	= txtSymbol.Text;
				mstrSelExpDt	= txtExpDt.Text;
				// TryParse leaves result at 0 when the strike price box is empty or not numeric.
				Double.TryParse(txtStrikePr.Text, out result);
				// stkPrc holds the parsed strike price, or 0 when parsing fails.
				stkPrc = result;			
				mstrSelOpt	= txtOptTyp.Text;

				// mstrNSEIntSecID is set only when AddTokenIdToBcast validates a security.
				if (mstrNSEIntSecID == "")
				{
					return false;
				}
				else	return true;

			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "GetSecID", ex);
				return false;
			}
		}

		/// <summary>
		/// Public entry point that requests an order-server snapshot once a security has been
		/// chosen.
		/// </summary>
		public void SendMBOReq()
		{
			try
			{
				// Only equity securities request a snapshot from the order server; other
				// instruments are filled from broadcasts alone. GetSecID runs first because
				// ShowMBPData reads the mstrSel fields it fills.
				if (GetSecID() && mstrSelInst == "EQUITY")
				{
					// The exchange comes from the box copy, and the token from the last successful
					// validation.
					ShowMBPData(mstrSelExch,mstrNSEIntSecID);
				}
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "SendMBOReq", ex);
			}
		}

		/// <summary>
		/// Fills both grids from an order-server reply. Both sides are written in one pass: li
		/// walks buy records 0-4, and lj walks sell records 5-9.
		/// </summary>
		private void LoadExchData(InteractiveStructure.INT_MBO_RESP lobjMBP,string lstrExchID)
		{
			try
			{
				int li = 0, lj = 5;
				// Unlike the broadcast path, all five rows are rewritten on every reply. Records
				// 0-4 are buy levels and 5-9 sell levels. The marker is set only when both the
				// formatted price and quantity differ from "0", otherwise it is cleared.
				for (int i=0;i<=4;i++)
				{
					string PriceVal		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[li].Price.ToString(),mintDecimalCount);
					string QtyVal		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[li].Qty.ToString(),0);
					string strVal;
					// Example: if a buy level's quantity formats as "0", the marker is blank even
					// when its price is nonzero, yet the price and quantity cells below are still
					// written.
					if ((PriceVal !="0") && ( QtyVal != "0"))
					{
						strVal="1";
					}
					else
					{
						strVal="";
					}
					fpBuy_Sheet1.Cells[i,0].Value		= strVal;
					fpBuy_Sheet1.Cells[i,1].Value		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[li].Qty.ToString(),0);
					fpBuy_Sheet1.Cells[i,2].Value		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[li].Price.ToString(),mintDecimalCount);
					li++;

					// The sell sheet mirrors the buy layout, with price in column 0, quantity in
					// column 1 and the marker in column 2.
					fpSell_Sheet1.Cells[i,0].Value		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lj].Price.ToString(),mintDecimalCount);
					string PriceVal1						= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lj].Price.ToString(),mintDecimalCount);
					fpSell_Sheet1.Cells[i,1].Value		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lj].Qty.ToString(), 0);
					// QtyVal is reused here for the sell quantity, after the buy marker has
					// already been decided.
					QtyVal = clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.MBPRecords[lj].Qty.ToString(), 0);
					if ((PriceVal1!= "0") && (QtyVal != "0"))
					{
						strVal="1";
					}
					else
					{
						strVal="";
					}

					fpSell_Sheet1.Cells[i,2].Value		= strVal;
					lj++;
				}
				// The summary boxes come from the reply's top-level fields, with the same decimal
				// rules as the broadcast path.
				txtHigh.Text				= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.HighPrice.ToString(),mintDecimalCount);
				txtLow.Text					= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LowPrice.ToString(),mintDecimalCount);
				txtATP.Text					= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.AverageTradePrice.ToString(),mintDecimalCount);
				txtLTP.Text					= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.LastTradedPrice.ToString(),mintDecimalCount);
				txtTotalTrededVol.Text		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.VolTradedToday.ToString(),0);
				txtTotalBuyQty.Text			= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalBuyQty.ToString(),0);
				txtTotalSellQty.Text		= clsBALCommon.gobjclsFunction.Moneyformat(lobjMBP.TotalSellQty.ToString(),0);
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "LoadExchData", ex);
			}
		}

        /// <summary>
        /// Returns security, exchange, instrument and market type from the boxes, with no price or
        /// quantity.
        /// </summary>
        public MBPSnapshot GetMBPSnapshot()
        {
            MBPSnapshot mbpSnapshot = new MBPSnapshot();
            try
            {
                mbpSnapshot.security = this.txtSymbol.Text;
                mbpSnapshot.exchID = this.txtExch.Text;
                mbpSnapshot.instrument = this.txtInst.Text;
                mbpSnapshot.mktTyp = this.txtMktTyp.Text;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "GetFarSpreadSettings", ex);
            }
            return mbpSnapshot;
        }

        /// <summary>
        /// Reads the active row of the chosen side; the price sits in column 0 on the sell sheet
        /// and column 2 on the buy sheet. When that cell is empty the snapshot carries only
        /// security, exchange, instrument and market type.
        /// </summary>
        public MBPSnapshot GetMBPSnapshot(clsConstantsEnums.EnumOrderSide side)
        {
            MBPSnapshot mbpSnapshot = new MBPSnapshot();
            
            try
            {
                mbpSnapshot.security = this.txtSymbol.Text;
                mbpSnapshot.exchID = this.txtExch.Text;
                mbpSnapshot.instrument = this.txtInst.Text;
                mbpSnapshot.mktTyp = this.txtMktTyp.Text;

                // Any side value other than BUY or SELL leaves the snapshot with the header fields
                // only.
                switch (side)
                {
                    case (clsConstantsEnums.EnumOrderSide.SELL):
                        
                        if (this.fpSell_Sheet1.Rows.Count > 0)
                        {
                            // A cell whose Value is null throws here; the catch then returns the
                            // snapshot with only the header fields filled.
                            if (fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0].Value.ToString() != "")
                            {
                                mbpSnapshot.cumQty = fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 1].Value.ToString();
                                // The price text is converted through ConvertToDouble and back to
                                // a string, so VWAP carries the parsed number rather than the
                                // cell's formatted text; cumQty keeps the cell text unchanged.
                                mbpSnapshot.VWAP = System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpSell_Sheet1.Cells[fpSell_Sheet1.ActiveRowIndex, 0].Value.ToString()));
                            }
                        }
                        break;

                    case (clsConstantsEnums.EnumOrderSide.BUY):
                        if (this.fpBuy_Sheet1.Rows.Count > 0)
                        {
                            // On the buy sheet the price sits in column 2 and the quantity in
                            // column 1.
                            if (fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2].Value.ToString() != "")
                            {
                                mbpSnapshot.cumQty = fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 1].Value.ToString();
                                mbpSnapshot.VWAP = System.Convert.ToString(clsBALCommon.gobjclsFunction.ConvertToDouble(fpBuy_Sheet1.Cells[fpBuy_Sheet1.ActiveRowIndex, 2].Value.ToString()));
                            }
                        }
                        break;
                            
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "GetMBPSnapshot", ex);
            }
            return mbpSnapshot;
        }

        #endregion

		# region Button Events
		/// <summary>
		/// UnloadForm detaches the handlers and drops the broadcast token before the query window
		/// opens.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// This form closes before the query window opens.
			UnloadForm();
            clsMain.gobjFrmMdi.OpenMBOQuery();
		}

        private void fpBuy_CellDoubleClick(object sender, CellClickEventArgs e)
		{
            // The null check keeps a double-click from throwing when nothing has subscribed to
            // MBO_TO_ORDERS.
            if (MBO_TO_ORDERS != null)
            {
                // A double-click on the buy grid raises MBO_TO_ORDERS as a buy with F2; the sell
                // grid uses F1 and the sell side.
                MBO_TO_ORDERS(sender, new KeyEventArgs(Keys.F2), clsConstantsEnums.EnumMBP.MBPMARKETWATCH, clsConstantsEnums.EnumOrderSide.BUY);
            }
		}
		
		private void fpSell_CellDoubleClick(object sender, CellClickEventArgs e)
		{
			if (MBO_TO_ORDERS != null)
            {
                MBO_TO_ORDERS(sender, new KeyEventArgs(Keys.F1), clsConstantsEnums.EnumMBP.MBPMARKETWATCH, clsConstantsEnums.EnumOrderSide.SELL);
            }
		}

        /// <summary>
        /// Raised with the grid that was clicked, a synthetic key, the MBP market-watch source and
        /// the order side.
        /// </summary>
        public event frmMDI.PopulateOrderFromMBP MBO_TO_ORDERS;

		private void frmMktByOrder_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Only Escape is handled; all other keys pass through unchanged.
			if(e.KeyCode == Keys.Escape)
			{
				UnloadForm();
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			UnloadForm();
		}

		/// <summary>
		/// Public, so other code can close the form through the same path as the buttons and the
		/// Escape key.
		/// </summary>
		public void UnloadForm()
		{
			try
			{
				// Close raises FormClosed, which detaches the handlers and also clears the MDI
				// reference.
				Close();
				// Setting the reference again after Close returns keeps it null even when
				// FormClosed has already run.
				clsMain.gobjFrmMdi.gobjfrmMktByOrder = null;
				
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder", "UnloadForm", ex);
			}
		}

		private void frmMktByOrder_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Runs whichever way the form closes, so it is the one place where the socket handlers and
		/// the broadcast token are always released.
		/// </summary>
		private void frmMktByOrder_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			try
			{
				// Detaching both handlers keeps the sockets from calling into a closed form; the
				// broadcast token is removed as well.
				UnSubscribeEvents();
				UnSubscribeBcastEvents();
				// Clearing the MDI reference lets the application open a new instance of this form
				// later.
				clsMain.gobjFrmMdi.gobjfrmMktByOrder 		= null;
				
			}
			catch(Exception ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Exception, "frmMktByOrder","frmMktByOrder_FormClosed", ex);
			}
		}

		private void frmMktByOrder_Activated(object sender, System.EventArgs e)
		{
            // Records this window as the application's active form each time it is activated.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
		}
		#endregion 
		#endregion

		#region Windows Form Designer generated code		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose, not during
			// finalisation.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Base disposal runs in both cases and releases the window and its child controls.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer layout: contract boxes run along y = 20 under their labels, the buy grid sits
		/// at x = 2 and the sell grid at x = 280, and the totals are at y = 163. Each sheet has
		/// three 90-wide columns and 18-high rows, and its row header column has zero width, so no
		/// row numbers show. The form's event handlers and both grids' CellDoubleClick handlers are
		/// wired here, inside the BeginInit and EndInit brackets for the FarPoint objects.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtExch = new System.Windows.Forms.TextBox();
			this.txtMktTyp = new System.Windows.Forms.TextBox();
			this.txtInst = new System.Windows.Forms.TextBox();
			this.txtExpDt = new System.Windows.Forms.TextBox();
			this.txtOptTyp = new System.Windows.Forms.TextBox();
			this.txtStrikePr = new System.Windows.Forms.TextBox();
			this.txtSymbol = new System.Windows.Forms.TextBox();
			this.txtLTP = new System.Windows.Forms.TextBox();
			this.txtHigh = new System.Windows.Forms.TextBox();
			this.txtLow = new System.Windows.Forms.TextBox();
			this.txtATP = new System.Windows.Forms.TextBox();
			this.lblExch = new System.Windows.Forms.Label();
			this.lblMkt = new System.Windows.Forms.Label();
			this.lblInstrument = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblExpDt = new System.Windows.Forms.Label();
			this.lblOpt = new System.Windows.Forms.Label();
			this.lblStrikePrice = new System.Windows.Forms.Label();
			this.lblHigh = new System.Windows.Forms.Label();
			this.lblLow = new System.Windows.Forms.Label();
			this.lblATP = new System.Windows.Forms.Label();
			this.lblLTP = new System.Windows.Forms.Label();
			this.fpBuy = new FarPoint.Win.Spread.FpSpread();
			this.fpBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.fpSell = new FarPoint.Win.Spread.FpSpread();
			this.fpSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.txtTotalBuyQty = new System.Windows.Forms.TextBox();
			this.txtTotalTrededVol = new System.Windows.Forms.TextBox();
			this.txtTotalSellQty = new System.Windows.Forms.TextBox();
			this.lblTotalBuyQty = new System.Windows.Forms.Label();
			this.lblVolume = new System.Windows.Forms.Label();
			this.lblTotalSellQty = new System.Windows.Forms.Label();
			this.btnQuery = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblErrMsg = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.fpBuy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpBuy_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSell_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// txtExch
			// 
			this.txtExch.Location = new System.Drawing.Point(2, 20);
			this.txtExch.Name = "txtExch";
			this.txtExch.ReadOnly = true;
			this.txtExch.Size = new System.Drawing.Size(40, 21);
			this.txtExch.TabIndex = 0;
			this.txtExch.TabStop = false;
			// 
			// txtMktTyp
			// 
			this.txtMktTyp.Location = new System.Drawing.Point(44, 20);
			this.txtMktTyp.Name = "txtMktTyp";
			this.txtMktTyp.ReadOnly = true;
			this.txtMktTyp.Size = new System.Drawing.Size(35, 21);
			this.txtMktTyp.TabIndex = 1;
			this.txtMktTyp.TabStop = false;
			// 
			// txtInst
			// 
			this.txtInst.Location = new System.Drawing.Point(81, 20);
			this.txtInst.Name = "txtInst";
			this.txtInst.ReadOnly = true;
			this.txtInst.Size = new System.Drawing.Size(70, 21);
			this.txtInst.TabIndex = 2;
			this.txtInst.TabStop = false;
			// 
			// txtExpDt
			// 
			this.txtExpDt.Location = new System.Drawing.Point(235, 20);
			this.txtExpDt.Name = "txtExpDt";
			this.txtExpDt.ReadOnly = true;
			this.txtExpDt.Size = new System.Drawing.Size(80, 21);
			this.txtExpDt.TabIndex = 4;
			this.txtExpDt.TabStop = false;
			// 
			// txtOptTyp
			// 
			this.txtOptTyp.Location = new System.Drawing.Point(359, 20);
			this.txtOptTyp.Name = "txtOptTyp";
			this.txtOptTyp.ReadOnly = true;
			this.txtOptTyp.Size = new System.Drawing.Size(50, 21);
			this.txtOptTyp.TabIndex = 5;
			this.txtOptTyp.TabStop = false;
			// 
			// txtStrikePr
			// 
			this.txtStrikePr.Location = new System.Drawing.Point(317, 20);
			this.txtStrikePr.Name = "txtStrikePr";
			this.txtStrikePr.ReadOnly = true;
			this.txtStrikePr.Size = new System.Drawing.Size(40, 21);
			this.txtStrikePr.TabIndex = 6;
			this.txtStrikePr.TabStop = false;
			// 
			// txtSymbol
			// 
			this.txtSymbol.Location = new System.Drawing.Point(153, 20);
			this.txtSymbol.Name = "txtSymbol";
			this.txtSymbol.ReadOnly = true;
			this.txtSymbol.Size = new System.Drawing.Size(80, 21);
			this.txtSymbol.TabIndex = 3;
			this.txtSymbol.TabStop = false;
			// 
			// txtLTP
			// 
			this.txtLTP.Enabled = false;
			this.txtLTP.Location = new System.Drawing.Point(597, 20);
			this.txtLTP.Name = "txtLTP";
			this.txtLTP.ReadOnly = true;
			this.txtLTP.Size = new System.Drawing.Size(60, 21);
			this.txtLTP.TabIndex = 56;
			this.txtLTP.TabStop = false;
			// 
			// txtHigh
			// 
			this.txtHigh.Enabled = false;
			this.txtHigh.Location = new System.Drawing.Point(411, 20);
			this.txtHigh.Name = "txtHigh";
			this.txtHigh.ReadOnly = true;
			this.txtHigh.Size = new System.Drawing.Size(60, 21);
			this.txtHigh.TabIndex = 45;
			this.txtHigh.TabStop = false;
			// 
			// txtLow
			// 
			this.txtLow.Enabled = false;
			this.txtLow.Location = new System.Drawing.Point(473, 20);
			this.txtLow.Name = "txtLow";
			this.txtLow.ReadOnly = true;
			this.txtLow.Size = new System.Drawing.Size(60, 21);
			this.txtLow.TabIndex = 45;
			this.txtLow.TabStop = false;
			// 
			// txtATP
			// 
			this.txtATP.Enabled = false;
			this.txtATP.Location = new System.Drawing.Point(535, 20);
			this.txtATP.Name = "txtATP";
			this.txtATP.ReadOnly = true;
			this.txtATP.Size = new System.Drawing.Size(60, 21);
			this.txtATP.TabIndex = 56;
			this.txtATP.TabStop = false;
			// 
			// lblExch
			// 
			this.lblExch.AutoSize = true;
			this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblExch.Location = new System.Drawing.Point(0, 4);
			this.lblExch.Name = "lblExch";
			this.lblExch.Size = new System.Drawing.Size(34, 13);
			this.lblExch.TabIndex = 11;
			this.lblExch.Text = "Exch";
			// 
			// lblMkt
			// 
			this.lblMkt.AutoSize = true;
			this.lblMkt.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMkt.Location = new System.Drawing.Point(41, 4);
			this.lblMkt.Name = "lblMkt";
			this.lblMkt.Size = new System.Drawing.Size(27, 13);
			this.lblMkt.TabIndex = 12;
			this.lblMkt.Text = "Mkt";
			// 
			// lblInstrument
			// 
			this.lblInstrument.AutoSize = true;
			this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblInstrument.Location = new System.Drawing.Point(78, 4);
			this.lblInstrument.Name = "lblInstrument";
			this.lblInstrument.Size = new System.Drawing.Size(70, 13);
			this.lblInstrument.TabIndex = 13;
			this.lblInstrument.Text = "Instrument";
			// 
			// lblSymbol
			// 
			this.lblSymbol.AutoSize = true;
			this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSymbol.Location = new System.Drawing.Point(150, 4);
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = new System.Drawing.Size(50, 13);
			this.lblSymbol.TabIndex = 14;
			this.lblSymbol.Text = "Symbol";
			// 
			// lblExpDt
			// 
			this.lblExpDt.AutoSize = true;
			this.lblExpDt.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblExpDt.Location = new System.Drawing.Point(232, 4);
			this.lblExpDt.Name = "lblExpDt";
			this.lblExpDt.Size = new System.Drawing.Size(41, 13);
			this.lblExpDt.TabIndex = 15;
			this.lblExpDt.Text = "ExpDt";
			// 
			// lblOpt
			// 
			this.lblOpt.AutoSize = true;
			this.lblOpt.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblOpt.Location = new System.Drawing.Point(314, 4);
			this.lblOpt.Name = "lblOpt";
			this.lblOpt.Size = new System.Drawing.Size(31, 13);
			this.lblOpt.TabIndex = 16;
			this.lblOpt.Text = "Opt ";
			// 
			// lblStrikePrice
			// 
			this.lblStrikePrice.AutoSize = true;
			this.lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblStrikePrice.Location = new System.Drawing.Point(356, 4);
			this.lblStrikePrice.Name = "lblStrikePrice";
			this.lblStrikePrice.Size = new System.Drawing.Size(46, 13);
			this.lblStrikePrice.TabIndex = 17;
			this.lblStrikePrice.Text = "Str Prc";
			// 
			// lblHigh
			// 
			this.lblHigh.AutoSize = true;
			this.lblHigh.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblHigh.Location = new System.Drawing.Point(408, 4);
			this.lblHigh.Name = "lblHigh";
			this.lblHigh.Size = new System.Drawing.Size(32, 13);
			this.lblHigh.TabIndex = 18;
			this.lblHigh.Text = "High";
			// 
			// lblLow
			// 
			this.lblLow.AutoSize = true;
			this.lblLow.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLow.Location = new System.Drawing.Point(470, 4);
			this.lblLow.Name = "lblLow";
			this.lblLow.Size = new System.Drawing.Size(29, 13);
			this.lblLow.TabIndex = 19;
			this.lblLow.Text = "Low";
			// 
			// lblATP
			// 
			this.lblATP.AutoSize = true;
			this.lblATP.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblATP.Location = new System.Drawing.Point(532, 4);
			this.lblATP.Name = "lblATP";
			this.lblATP.Size = new System.Drawing.Size(29, 13);
			this.lblATP.TabIndex = 20;
			this.lblATP.Text = "ATP";
			// 
			// lblLTP
			// 
			this.lblLTP.AutoSize = true;
			this.lblLTP.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblLTP.Location = new System.Drawing.Point(594, 4);
			this.lblLTP.Name = "lblLTP";
			this.lblLTP.Size = new System.Drawing.Size(27, 13);
			this.lblLTP.TabIndex = 21;
			this.lblLTP.Text = "LTP";
			// 
			// fpBuy
			// 
			this.fpBuy.AccessibleDescription = "fpBuy, Sheet1, Row 0, Column 0, ";
			this.fpBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpBuy.Location = new System.Drawing.Point(2, 47);
			this.fpBuy.Name = "fpBuy";
			this.fpBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBuy_Sheet1});
			this.fpBuy.Size = new System.Drawing.Size(272, 112);
			this.fpBuy.SuspendAnimations = true;
			this.fpBuy.TabIndex = 0;
			this.fpBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpBuy.CellDoubleClick +=
				new FarPoint.Win.Spread.CellClickEventHandler(fpBuy_CellDoubleClick);
			// 
			// fpBuy_Sheet1
			// 
			this.fpBuy_Sheet1.Reset();
			this.fpBuy_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpBuy_Sheet1.ReferenceStyle =
				FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpBuy_Sheet1.ColumnCount = 3;
			this.fpBuy_Sheet1.RowCount = 5;
			this.fpBuy_Sheet1.Columns.Get(0).Width = 90F;
			this.fpBuy_Sheet1.Columns.Get(1).Width = 90F;
			this.fpBuy_Sheet1.Columns.Get(2).Width = 90F;
			this.fpBuy_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpBuy_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
			this.fpBuy_Sheet1.Rows.Default.Height = 18F;
			this.fpBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// fpSell
			// 
			this.fpSell.AccessibleDescription = "fpSell, Sheet1, Row 0, Column 0, ";
			this.fpSell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpSell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSell.Location = new System.Drawing.Point(280, 47);
			this.fpSell.Name = "fpSell";
			this.fpSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSell_Sheet1});
			this.fpSell.Size = new System.Drawing.Size(272, 112);
			this.fpSell.TabIndex = 1;
			this.fpSell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSell.CellDoubleClick +=
				new FarPoint.Win.Spread.CellClickEventHandler(fpSell_CellDoubleClick);
			// 
			// fpSell_Sheet1
			// 
			this.fpSell_Sheet1.Reset();
			this.fpSell_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSell_Sheet1.ReferenceStyle =
				FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSell_Sheet1.ColumnCount = 3;
			this.fpSell_Sheet1.RowCount = 5;
			this.fpSell_Sheet1.Columns.Get(0).Width = 90F;
			this.fpSell_Sheet1.Columns.Get(1).Width = 90F;
			this.fpSell_Sheet1.Columns.Get(2).Width = 90F;
			this.fpSell_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSell_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
			this.fpSell_Sheet1.Rows.Default.Height = 18F;
			this.fpSell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// txtTotalBuyQty
			// 
			this.txtTotalBuyQty.Enabled = false;
			this.txtTotalBuyQty.Location = new System.Drawing.Point(119, 163);
			this.txtTotalBuyQty.Name = "txtTotalBuyQty";
			this.txtTotalBuyQty.ReadOnly = true;
			this.txtTotalBuyQty.Size = new System.Drawing.Size(90, 21);
			this.txtTotalBuyQty.TabIndex = 56;
			this.txtTotalBuyQty.TabStop = false;
			// 
			// txtTotalTrededVol
			// 
			this.txtTotalTrededVol.Enabled = false;
			this.txtTotalTrededVol.Location = new System.Drawing.Point(347, 163);
			this.txtTotalTrededVol.Name = "txtTotalTrededVol";
			this.txtTotalTrededVol.ReadOnly = true;
			this.txtTotalTrededVol.Size = new System.Drawing.Size(100, 21);
			this.txtTotalTrededVol.TabIndex = 56;
			this.txtTotalTrededVol.TabStop = false;
			// 
			// txtTotalSellQty
			// 
			this.txtTotalSellQty.Enabled = false;
			this.txtTotalSellQty.Location = new System.Drawing.Point(567, 163);
			this.txtTotalSellQty.Name = "txtTotalSellQty";
			this.txtTotalSellQty.ReadOnly = true;
			this.txtTotalSellQty.Size = new System.Drawing.Size(90, 21);
			this.txtTotalSellQty.TabIndex = 56;
			this.txtTotalSellQty.TabStop = false;
			// 
			// lblTotalBuyQty
			// 
			this.lblTotalBuyQty.AutoSize = true;
			this.lblTotalBuyQty.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalBuyQty.Location = new System.Drawing.Point(0, 167);
			this.lblTotalBuyQty.Name = "lblTotalBuyQty";
			this.lblTotalBuyQty.Size = new System.Drawing.Size(113, 13);
			this.lblTotalBuyQty.TabIndex = 27;
			this.lblTotalBuyQty.Text = "Total Buy Quantity";
			// 
			// lblVolume
			// 
			this.lblVolume.AutoSize = true;
			this.lblVolume.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblVolume.Location = new System.Drawing.Point(215, 167);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Size = new System.Drawing.Size(126, 13);
			this.lblVolume.TabIndex = 28;
			this.lblVolume.Text = "Total Traded Volume";
			// 
			// lblTotalSellQty
			// 
			this.lblTotalSellQty.AutoSize = true;
			this.lblTotalSellQty.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTotalSellQty.Location = new System.Drawing.Point(453, 167);
			this.lblTotalSellQty.Name = "lblTotalSellQty";
			this.lblTotalSellQty.Size = new System.Drawing.Size(112, 13);
			this.lblTotalSellQty.TabIndex = 29;
			this.lblTotalSellQty.Text = "Total Sell Quantity";
			// 
			// btnQuery
			// 
			this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQuery.Location = new System.Drawing.Point(570, 72);
			this.btnQuery.Name = "btnQuery";
			this.btnQuery.Size = new System.Drawing.Size(80, 23);
			this.btnQuery.TabIndex = 2;
			this.btnQuery.Text = "&Query";
			this.btnQuery.UseVisualStyleBackColor = true;
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Location = new System.Drawing.Point(570, 101);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblErrMsg
			// 
			this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
			this.lblErrMsg.Location = new System.Drawing.Point(0, 185);
			this.lblErrMsg.Name = "lblErrMsg";
			this.lblErrMsg.Size = new System.Drawing.Size(657, 18);
			this.lblErrMsg.TabIndex = 32;
			this.lblErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmMktByOrder
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(658, 205);
			this.Controls.Add(this.lblErrMsg);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnQuery);
			this.Controls.Add(this.lblTotalSellQty);
			this.Controls.Add(this.lblVolume);
			this.Controls.Add(this.lblTotalBuyQty);
			this.Controls.Add(this.txtTotalSellQty);
			this.Controls.Add(this.txtTotalTrededVol);
			this.Controls.Add(this.txtTotalBuyQty);
			this.Controls.Add(this.fpSell);
			this.Controls.Add(this.fpBuy);
			this.Controls.Add(this.txtATP);
			this.Controls.Add(this.txtLow);
			this.Controls.Add(this.txtHigh);
			this.Controls.Add(this.txtLTP);
			this.Controls.Add(this.txtSymbol);
			this.Controls.Add(this.txtStrikePr);
			this.Controls.Add(this.txtOptTyp);
			this.Controls.Add(this.txtExpDt);
			this.Controls.Add(this.txtInst);
			this.Controls.Add(this.txtMktTyp);
			this.Controls.Add(this.txtExch);
			this.Controls.Add(this.lblLTP);
			this.Controls.Add(this.lblATP);
			this.Controls.Add(this.lblLow);
			this.Controls.Add(this.lblHigh);
			this.Controls.Add(this.lblStrikePrice);
			this.Controls.Add(this.lblOpt);
			this.Controls.Add(this.lblExpDt);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.lblInstrument);
			this.Controls.Add(this.lblMkt);
			this.Controls.Add(this.lblExch);
			this.Font = new System.Drawing.Font("Verdana", 8.25F,
				System.Drawing.FontStyle.Regular,
				System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMktByOrder";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Market By Order";
			this.Load += new System.EventHandler(this.frmMktByOrder_Load);
			this.Activated += new System.EventHandler(this.frmMktByOrder_Activated);
			this.FormClosed +=
				new System.Windows.Forms.FormClosedEventHandler(this.frmMktByOrder_FormClosed);
			this.FormClosing +=
				new System.Windows.Forms.FormClosingEventHandler(this.frmMktByOrder_FormClosing);
			this.KeyDown +=
				new System.Windows.Forms.KeyEventHandler(this.frmMktByOrder_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.fpBuy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpBuy_Sheet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSell_Sheet1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		#region MBP Global Variable Declaration
		/// <summary>
		/// Static, so it is shared by all instances of this form.
		/// </summary>
		private static Object mkboThread = new Object();

        /// <summary>
        /// Delegate type used by mobjSocket_TC_INT_DRV_MBO_RESP to re-invoke itself on the UI
        /// thread.
        /// </summary>
        delegate void PopulateMBPResp(byte[] pRelayDataReceived);
        #endregion 
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Its text is the exchange value that incoming broadcast headers are compared with.
        /// </summary>
        private System.Windows.Forms.TextBox txtExch;
        private System.Windows.Forms.TextBox txtMktTyp;
        private System.Windows.Forms.TextBox txtInst;
        private System.Windows.Forms.TextBox txtExpDt;
        private System.Windows.Forms.TextBox txtOptTyp;
        private System.Windows.Forms.TextBox txtStrikePr;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtLTP;
        private System.Windows.Forms.TextBox txtHigh;
        private System.Windows.Forms.TextBox txtLow;
        private System.Windows.Forms.TextBox txtATP;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblMkt;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpDt;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblATP;
        private System.Windows.Forms.Label lblLTP;
        

        /// <summary>
        /// Buy grid, whose columns are marker, quantity and price; fpSell below uses price,
        /// quantity and marker.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private FarPoint.Win.Spread.SheetView fpBuy_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSell;
        private FarPoint.Win.Spread.SheetView fpSell_Sheet1;
        private System.Windows.Forms.TextBox txtTotalBuyQty;
        private System.Windows.Forms.TextBox txtTotalTrededVol;
        private System.Windows.Forms.TextBox txtTotalSellQty;
        private System.Windows.Forms.Label lblTotalBuyQty;
        private System.Windows.Forms.Label lblVolume;
        private System.Windows.Forms.Label lblTotalSellQty;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnClose;
        /// <summary>
        /// Red inline message area, used for the BSE spread rejection and cleared on each
        /// order-server reply.
        /// </summary>
        private System.Windows.Forms.Label lblErrMsg;
		private const Int16 RowsTotal = 5;
        /// <summary>
        /// Set only by the two Populate methods. If ShowMBPData runs while it is still null,
        /// PadRight throws, and the request is logged instead of being sent.
        /// </summary>
        private string marketType;
	}
}

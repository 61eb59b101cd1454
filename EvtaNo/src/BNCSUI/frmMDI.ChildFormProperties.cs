/*
 * Holds the references frmMDI keeps to its child windows as public read/write properties, each
 * backed by one private field of the class. Any code holding the MDI form can find a window
 * another part of the program opened and reuse it instead of creating a second one. Apart from
 * TmrBestPriceReq, which forwards to the Enabled property of tmr_BestPriceReq, every getter
 * returns its field as stored and every setter overwrites it, with no locking, no validation and
 * no side effect, so each reference is whatever was assigned last. The blotter reference is read
 * by the reference-price methods of this partial class, which log the exception a null blotter
 * causes and fall back to a zero or empty price.
 */
namespace EvtaNo.BNCSUI
{
	using RaldeVia.MiraVex;
	using RaldeVia.DrataVex.BcastLib;
	using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
	using RaldeVia.DrataVex.MarketWatch;
	using FarPoint.Win.Spread;
	using System.Windows.Forms;
    using Microsoft.VisualBasic.MyServices.Internal;
	using RKLib.ExportData;
	using RaldeVia.BRAVERELComponentLayer.ClockControl;

	public partial class frmMDI : Form
	{
		/// <summary>
		/// Subscribers get the delegate type declared inside frmMDI. The event stays null until a
		/// handler is attached, so raising it needs a null check.
		/// </summary>
		public event frmMDI.IVRSClientAuthentication OnIVRSClientAuthentication;

		/// <summary>
		/// This flag only passes through to the timer's Enabled state. Setting it true starts the
		/// tick cycle and false stops it, so reading it shows whether best-price requests are
		/// running right now.
		/// </summary>
		public bool TmrBestPriceReq
		{
			// Reads the timer's live state, so it turns false as soon as anything stops
			// tmr_BestPriceReq directly, not only when this setter is used.
			get{ return tmr_BestPriceReq.Enabled;}
			// Nothing else runs here; whatever the timer's Tick handling does starts or stops with
			// this one assignment.
			set{ tmr_BestPriceReq.Enabled = value;}
		}

		/// <summary>
		/// Every form accessor below works the same way. The getter returns whatever reference was
		/// last stored, and the setter stores any value, including null or a form that has already
		/// been closed. Callers must check for null and for IsDisposed before reusing a window.
		/// </summary>
		public frmStatusScreen gobjfrmStatusScreen
		{
			get
			{
				return this._frmStatusScreen;
			}
			// Assigning null empties the slot, so the next reader finds no status screen and has
			// to create a fresh one.
			set
			{
				this._frmStatusScreen = value;
			}

		}

		/// <summary>
		/// The fund payout entry window and the fund payout book at gobjfrmFundPayoutBook sit in
		/// two fields, so either can be open while the other is closed.
		/// </summary>
		public frmFundPayout gobjfrmFundPayout
		{
			get
			{
				return this._frmFundPayout;
			}
			set
			{
				this._frmFundPayout = value;
			}
		}

		public frmFundPayoutBook gobjfrmFundPayoutBook
		{
			get
			{
				return this._frmFundPayoutBook;
			}
			set
			{
				this._frmFundPayoutBook = value;
			}
		}

		/// <summary>
		/// Only a reference is kept; storing the lock window here neither shows nor hides it, so
		/// callers must call Show or Close themselves.
		/// </summary>
		public frmSysLock gobjfrmSysLock
		{
			get
			{
				return this._frmSysLock;
			}
			set
			{
				this._frmSysLock = value;
			}

		}

		/// <summary>
		/// The depth chain and the depth bar below are separate types in separate fields; assigning
		/// one leaves the other unchanged.
		/// </summary>
		public frmDepthChain gobjfrmDepthChain
		{
			get
			{
				return this._frmDepthChain;
			}
			set
			{
				this._frmDepthChain = value;
			}

		}

		public frmDepthBar gobjfrmDepthBar
		{
			get
			{
				return this._frmDepthBar;
			}
			set
			{
				this._frmDepthBar = value;
			}

		}

		public frmIndexCalculator gobjfrmIndexCalculator
		{
			get
			{
				return this._frmIndexCalculator;
			}
			set
			{
				this._frmIndexCalculator = value;
			}

		}

		public frmNetPosition gobjfrmNetPosition
		{
			get
			{
				return this._frmNetPosition;
			}
			set
			{
				this._frmNetPosition = value;
			}

		}

		public frmMask gobjfrmMask
		{
			get
			{
				return this._frmMask;
			}
			set
			{
				this._frmMask = value;
			}

		}

		/// <summary>
		/// frmList, frmClientList, frmCustodianList and frmSecurityList each have their own slot,
		/// so clearing one list's reference does not clear the others.
		/// </summary>
		public frmList gobjfrmList
		{
			get
			{
				return this._frmList;
			}
			set
			{
				this._frmList = value;
			}

		}

		public frmClientList gobjfrmClientList
		{
			get
			{
				return this._frmClientList;
			}
			set
			{
				this._frmClientList = value;
			}

		}

		public frmCustodianList gobjfrmCustodianList
		{
			get
			{
				return this._frmCustodianList;
			}
			set
			{
				this._frmCustodianList = value;
			}

		}

		public frmSegmentSelection gobjfrmSegmentSelection
		{
			get
			{
				return this._frmSegmentSelection;
			}
			set
			{
				this._frmSegmentSelection = value;
			}

		}

		public frmSecurityList gobjfrmSecurityList
		{
			get
			{
				return this._frmSecurityList;
			}
			set
			{
				this._frmSecurityList = value;
			}

		}

		public frmChart gobjfrmChart
		{
			get
			{
				return this._frmChart;
			}
			set
			{
				this._frmChart = value;
			}

		}

		/// <summary>
		/// One slot holds one instance. Storing a second new order instruction window drops the
		/// reference to the first, which stays open but can no longer be reached through this
		/// property.
		/// </summary>
		public frmNewOrderInstruction gobjfrmNewOrderInstruction
		{
			get
			{
				return _frmNewOrderInstruction;
			}
			set
			{
				_frmNewOrderInstruction = value;
			}
		}

		/// <summary>
		/// This is the main market watch. The mutual fund market watch has its own reference,
		/// gobjfrmMKTWatch, and the two never share a field.
		/// </summary>
		public frmMarketWatch gobjMarketWatch
		{
			get
			{
				return this._frmMarketWatch;
			}
			set
			{
				this._frmMarketWatch = value;
			}
		}

		/// <summary>
		/// The derivatives order entry form, gobjfrmOrderEntryDrv, has its own field. Storing one
		/// of these two forms never affects the other.
		/// </summary>
		public frmOrderEntry gobjfrmOrderEntry 
		{
			get
			{
				return this._frmOrderEntry;
			}
			set
			{
				this._frmOrderEntry = value;
			}
		}

		public frmOrderEntryDrv gobjfrmOrderEntryDrv 
		{
			get
			{
				return this._frmOrderEntryDrv;
			}
			set
			{
				this._frmOrderEntryDrv = value;
			}
		}

		/// <summary>
		/// Cumulative market by price and consolidated market by price (next property) use
		/// different types and different fields.
		/// </summary>
		public frmCumMBP gobjfrmCumMBP
		{
			get
			{
				return this._frmCumMBP;
			}
			set
			{
				this._frmCumMBP = value;
			}

		}

		public frmConsolMBP gobjfrmConsolMBP
		{
			get
			{
				return this._frmConsolMBP;
			}
			set
			{
				this._frmConsolMBP = value;
			}

		}

		public frmAddMulSecurity gobjfrmAddMulSecurity
		{
			get
			{
				return _frmAddMulSecurity;
			}
			set
			{
				_frmAddMulSecurity = value;
			}
		}

		public frmChangePassword gobjfrmChangePassword
		{
			get
			{
				return _frmChangePassword;
			}
			set
			{
				_frmChangePassword = value;
			}
		}

		/// <summary>
		/// The spread security list is held apart from gobjfrmSecurityList, so a spread lookup and
		/// a plain security lookup can both be referenced at once.
		/// </summary>
		public frmSpreadSecList gobjfrmSpreadSecurityList
		{
			get
			{
				return this._frmSpreadSecurityList;
			}
			set
			{
				this._frmSpreadSecurityList = value;
			}
		}

		/// <summary>
		/// The underscore prefix comes from the property name itself, not a private field. This
		/// public accessor is backed by _frmClientQuery.
		/// </summary>
		public frmClientQuery _objfrmClientQuery
		{
			get
			{
				return this._frmClientQuery;
			}
			set
			{
				this._frmClientQuery = value;
			}
		}

		/// <summary>
		/// This is backed by _frmSpreadClientQuery and is separate from _objfrmClientQuery, so each
		/// query window can be open on its own.
		/// </summary>
		public frmSpreadClientQuery _objfrmSpreadClientQuery
		{
			get
			{
				return this._frmSpreadClientQuery;

			}
			set
			{
				this._frmSpreadClientQuery = value;
			}
		}

		public frmSystemMessages gobjfrmSystemMessages
		{
			get
			{
				return _frmSystemMessages;
			}
			set
			{
				_frmSystemMessages = value;
			}
		}

		/// <summary>
		/// Bulk order entry, bulk order create (gobjfrmBulkOrderCreate) and bulk OI order send
		/// (gobjfrmBulkOIOrderSend) are three types with three fields, and none of these accessors
		/// touches the others.
		/// </summary>
		public frmBulkOrderEntry gobjfrmBulkOrderEntry
		{
			get
			{
				return this._frmBulkOrderEntry;
				}
			set
			{
				this._frmBulkOrderEntry = value;
			}
		}

		/// <summary>
		/// The plain basket and the retail basket creator below are different types, each with its
		/// own field.
		/// </summary>
		public frmCreateBasket gobjfrmCreateBasket
		{
			get
			{
				return _frmCreateBasket;
			}
			set
			{
				_frmCreateBasket = value;
			}
		}

		public frmCreateRetailBasket gobjfrmCreateRetailBasket
		{
			get
			{
				return _frmCreateRetailBasket;
			}
			set
			{
				_frmCreateRetailBasket = value;
			}
		}

		public frmUploadOrders gobjfrmUploadOrders
		{
			get
			{
				return this._frmUploadOrders;
			}
			set
			{
				this._frmUploadOrders = value;
			}
		}

		public frmViewOffLog gobjfrmViewOffLog
		{
			get
			{
				return this._frmViewOffLog;
			}
			set
			{
				this._frmViewOffLog = value;
			}
		}

		public frmIndInq gobjfrmIndInq
		{
			get
			{
				return this._frmIndInq;
			}
			set
			{
				this._frmIndInq = value;
			}
		}

		/// <summary>
		/// Alerts, alert query and alert popup are three types with three fields; a popup stored in
		/// gobjfrmAlertPopup does not replace the alerts list held here.
		/// </summary>
		public frmAlerts gobjfrmAlerts
		{
			get
			{
				return this._frmAlerts;
			}
			set
			{
				this._frmAlerts = value;
			}
		}

		public frmAlertQuery gobjfrmAlertQuery
		{
			get
			{
				return this._frmAlertQuery;
			}
			set
			{
				this._frmAlertQuery = value;
			}
		}

		public frmAlertPopup gobjfrmAlertPopup
		{
			get
			{
				return this._frmAlertPopup;
			}
			set
			{
				this._frmAlertPopup = value;
			}
		}

		public frmCurrencyConvert gobjfrmCurrencyConvert
		{
			get
			{
				return this._frmCurrencyConvert;
			}
			set
			{
				this._frmCurrencyConvert = value;
			}
		}

		public frmActivityLog gobjfrmActivityLog
		{
			get
			{
				return this._frmActivityLog;
			}
			set
			{
				this._frmActivityLog = value;
			}
		}

		public frmPreviousTrades gobjfrmPreviousTrades
		{
			get
			{
				return this._frmPreviousTrades;
			}
			set
			{
				this._frmPreviousTrades = value;
			}
		}

		/// <summary>
		/// The property name is singular, gobjfrmPendingOrder, while the type is frmPendingOrders
		/// and the field is _frmPendingOrder; callers must use the singular property name.
		/// </summary>
		public frmPendingOrders gobjfrmPendingOrder
		{
			get
			{
				return this._frmPendingOrder;
			}
			set
			{
				this._frmPendingOrder = value;
			}
		}

		/// <summary>
		/// Pending trades keep their own field, separate from the pending orders window above.
		/// </summary>
		public frmPendingTrades gobjfrmPendingTrades
		{
			get
			{
				return this._frmPendingTrades;
			}
			set
			{
				this._frmPendingTrades = value;
			}
		}

		public frmFinancialCalculator gobjfrmFinancialCalculator
		{
			get
			{
				return this._frmFinancialCalculator;
			}
			set
			{
				this._frmFinancialCalculator = value;
			}
		}

		/// <summary>
		/// Spread order entry is a third order entry slot, independent of gobjfrmOrderEntry and
		/// gobjfrmOrderEntryDrv.
		/// </summary>
		public frmSpreadOrderEntry gobjfrmSpreadOrderEntry
		{
			get
			{
				return this._frmSpreadOrderEntry;
			}
			set
			{
				this._frmSpreadOrderEntry = value;
			}
		}

		/// <summary>
		/// Basket order entry is held apart from gobjfrmCreateBasket and gobjfrmBasketDetails, so
		/// each of the three basket windows has its own reference.
		/// </summary>
		public frmBasketOrdEntry gobjfrmBasketOrdEntry
		{
			get
			{
				return this._frmBasketOrdEntry;
			}
			set
			{
				this._frmBasketOrdEntry = value;
			}
		}

		public frmAddPortfolio gobjfrmAddPortfolio
		{
			get
			{
				return this._frmAddPortfolio;
			}
			set
			{
				this._frmAddPortfolio = value;
			}
		}

		public frmBasketDetails gobjfrmBasketDetails
		{
			get
			{
				return this._frmBasketDetails;
			}
			set
			{
				this._frmBasketDetails = value;
			}
		}

		public frmBasketBackOut gobjfrmBasketBackOut
		{
			get
			{
				return this._frmBasketBackOut;
			}
			set
			{
				this._frmBasketBackOut = value;
			}
		}

		public frmMLBPosition gobjfrmMlbPosition
		{
			get
			{
				return this._frmMlbPosition;
			}
			set
			{
				this._frmMlbPosition = value;
			}
		}

		public frmDirectSend gobjfrmDirectSend
		{
			get
			{
				return this._frmDirectSend;
			}
			set
			{
				this._frmDirectSend = value;
			}
		}

		public frmTrdModify gobjfrmTrdModify
		{
			get
			{
				return this._frmTrdModify;
			}
			set
			{
				this._frmTrdModify = value;
			}
		}

		public frmOIActivityLog gobjfrmOIActivityLog
		{
			get
			{
				return this._frmOIActivityLog;
			}
			set
			{
				this._frmOIActivityLog = value;
			}
		}

		public frmCaption gobjfrmCaption
		{
			get
			{
				return this._frmCaption;
			}
			set
			{
				this._frmCaption = value;
			}
		}

		public frmPriceWarning gobjfrmPriceWarning
		{
			get
			{
				return this._frmPriceWarning;
			}
			set
			{
				this._frmPriceWarning = value;
			}
		}

		/// <summary>
		/// The name gobjfrmOBDec is shorter than its type frmOBDecPlaces, and it is unrelated to
		/// gobjfrmDecimal, which holds a different type.
		/// </summary>
		public frmOBDecPlaces gobjfrmOBDec
		{
			get
			{
				return _frmOBDec;
			}
			set
			{
				_frmOBDec = value;
			}
		}

		/// <summary>
		/// The type frmBulkClientCodeCorrection is exposed under the shorter name
		/// gobjfrmBulkClientCodeCorr.
		/// </summary>
		public frmBulkClientCodeCorrection gobjfrmBulkClientCodeCorr
		{
			get
			{
				return this._frmBulkClientCodeCorr;
			}
			set
			{
				this._frmBulkClientCodeCorr = value;
			}
		}

		public frmSelectSeries gobjfrmSelectSeries
		{
			get
			{
				return this._frmSelectSeries;
			}
			set
			{
				this._frmSelectSeries = value;
			}
		}

		/// <summary>
		/// Three security detail windows are held in three separate fields: frmSecInfo, frmSecDet
		/// and frmSecurityDetails. Setting one does not clear the others.
		/// </summary>
		public frmSecInfo gobjfrmSecInfo
		{
			get
			{
				return this._frmSecInfo;
			}
			set
			{
				this._frmSecInfo = value;
			}
		}

		/// <summary>
		/// frmSecDet is exposed as gobjfrmSecDtl, spelled Dtl rather than Det, with the field
		/// _frmSecDtl.
		/// </summary>
		public frmSecDet gobjfrmSecDtl
		{
			get
			{
				return _frmSecDtl;
			}
			set
			{
				_frmSecDtl = value;
			}
		}

		/// <summary>
		/// frmBhavCopyDetails is exposed under the shorter name gobjfrmBhavCopy.
		/// </summary>
		public frmBhavCopyDetails gobjfrmBhavCopy
		{
			get
			{
				return _frmBhavCopy;
			}
			set
			{
				_frmBhavCopy = value;
			}
		}

		public frmVWAPCalculator gobjfrmVWAPCalculator
		{
			get
			{
				return _frmVWAPCalculator;
			}
			set
			{
				_frmVWAPCalculator = value;
			}
		}

		public frmFixDirect gobjfrmFixDirect
		{
			get
			{
				return _frmFixDirect;
			}
			set
			{
				_frmFixDirect = value;
			}
		}

		/// <summary>
		/// The window listing all system messages has its own field, separate from
		/// gobjfrmSystemMessages, so each can be referenced on its own.
		/// </summary>
		public frmAllSystemMessages gobjfrmAllSystemMessages 
		{ 
			get
			{
				return _frmAllSystemMessages;
			}
			set
			{
				_frmAllSystemMessages = value;
			}
		}

		public frmTradesDone gobjfrmTradesDone
		{
			get
			{
				return _frmTradesDone;
			}
			set
			{
				_frmTradesDone = value;
			}
		}



		public frmPortfolioMaster gobjfrmPortfolioMaster
		{
			get
			{
				return this._frmPortfolioMaster;
			}
			set
			{
				this._frmPortfolioMaster = value;
			}
		}

		/// <summary>
		/// The type frmdlrClientInfo starts its dlr in lower case while the property uses Dlr; C#
		/// is case-sensitive, so both must be written exactly as shown.
		/// </summary>
		public frmdlrClientInfo gobjfrmDlrClientInfo
		{
			get
			{
				return this._frmDlrClientInfo;
			}
			set
			{
				this._frmDlrClientInfo = value;
			}
		}

		/// <summary>
		/// The type is frmILActivateQuery but the property says Activity: gobjfrmILActivityQuery.
		/// </summary>
		public frmILActivateQuery gobjfrmILActivityQuery
		{
			get
			{
				return this._frmILActivityQuery;
			}
			set
			{
				this._frmILActivityQuery = value;
			}
		}

		//Bulk order
		public frmBulkOIOrderSend gobjfrmBulkOIOrderSend
		{
			get
			{
				return this._frmBulkOIOrderSend;
			}
			set
			{
				this._frmBulkOIOrderSend = value;
			}
		}

		/// <summary>
		/// The message form for bulk OI order sending is a separate type from
		/// gobjfrmBulkOIOrderSend, with its own field.
		/// </summary>
		public frmBulkOIOrdMsgForm gobjfrmBulkOIOrdMsgForm
		{
			get
			{
				return _frmBulkOIOrdMsgForm;
			}
			set
			{
				_frmBulkOIOrdMsgForm = value;
			}
		}

		/// <summary>
		/// The offline order log is a different type from frmViewOffLog at gobjfrmViewOffLog, and
		/// the two references are kept apart.
		/// </summary>
		public frmOfflineOrderLog gobjfrmOfflineOrderLog
		{
			get
			{
				return _frmOfflineOrderLog;
			}
			set
			{
				_frmOfflineOrderLog = value;
			}
		}

		/// <summary>
		/// The algo order blotter is a different type and field from gobjfrmBlotter, so the
		/// reference-price methods never read it.
		/// </summary>
		public frmAlgoOrderBlotter gobjfrmAlgoOrderBlotter
		{
			get
			{
				return _frmAlgoOrderBlotter;
			}
			set
			{
				_frmAlgoOrderBlotter = value;
			}
		}

		public frmOpenInterestLimits gobjfrmOpenInterestLimits
		{
			get
			{
				return this._frmOpenInterestLimits;
			}
			set
			{
				this._frmOpenInterestLimits = value;
			}
		}

		public frmHeatMap gobjfrmHeatMap
		{
			get
			{
				return this._frmHeatMap;
			}
			set
			{
				this._frmHeatMap = value;
			}
		}

		public frmOIInbox gobjfrmOIInbox
		{
			get
			{
				return this._frmOIInbox;
			}
			set
			{
				this._frmOIInbox = value;
			}
		}

		public frmOIInboxShowDetails gobjfrmOIInboxShowDetails
		{
			get
			{
				return this._frmOIInboxShowDetails;
			}
			set
			{
				this._frmOIInboxShowDetails = value;
			}
		}

		public frmAlgoPreferences gobjfrmAlgoPreferences
		{
			get
			{
				return this._frmAlgoPreferences;
			}
			set
			{
				this._frmAlgoPreferences = value;
			}
		}

		/// <summary>
		/// PickPriceFromBlotter and PickBroadCastPriceFromBlotter in this class call
		/// GetBlotterSnapShot on this property without a null check. While it is null the call
		/// throws, the exception is logged as critical, and those methods return "0.00", or an
		/// empty string for the BSP and SSP sides.
		/// </summary>
		public frmBlotter gobjfrmBlotter
		{
			get
			{
				return _frmBlotter;
			}
			set
			{
				// From the next call on, those price methods read snapshots from whichever blotter
				// was stored last.
				_frmBlotter = value;
			}
		}

		/// <summary>
		/// frmOIModifyList is exposed under the shorter name gobjfrmOIModList.
		/// </summary>
		public frmOIModifyList gobjfrmOIModList
		{
			get
			{
				return this._frmOIModList;
			}
			set
			{
				this._frmOIModList = value;
			}
		}

		/// <summary>
		/// This name capitalises Frm (gobjFrmOIQuery), unlike the gobjfrm prefix of the properties
		/// around it.
		/// </summary>
		public frmOIQuery gobjFrmOIQuery
		{
			get
			{
				return this._frmOIQuery;
			}
			set
			{
				this._frmOIQuery = value;
			}
		}

		/// <summary>
		/// This is a string, not a form. It is null until something sets it, so readers must allow
		/// for null as well as empty.
		/// </summary>
		public string OIModifiedForDSA
		{
			get
			{
				return this._OIModifiedForDSA;
			}
			set
			{
				// Any string is stored as given; no trimming, empty check or format check happens
				// here.
				this._OIModifiedForDSA = value;
			}
		}

		public frmLoading gobjfrmLoading
		{
			get
			{
				return _frmLoading;
			}
			set
			{
				_frmLoading = value;
			}
		}

		/// <summary>
		/// The name reads gobjfm rather than gobjfrm. Callers must use it exactly as spelled.
		/// </summary>
		public frmMultiOrdCreate gobjfmMultiOrdCreate
		{
			get
			{
				return _frmMultiOrdCreate;
			}
			set
			{
				_frmMultiOrdCreate = value;
			}
		}

		public frmPortfolioOrderEntry gobjfrmPortfolioOrderEntry
		{
			get
			{
				return _frmPortfolioOrderEntry;
			}
			set
			{
				_frmPortfolioOrderEntry = value;
			}
		}

		public frmReconnect gobjfrmReconnect
		{
			get
			{
				return this._frmReconnect;
			}
			set
			{
				this._frmReconnect = value;
			}
		}

		/// <summary>
		/// frmDecimal has its own field and is independent of gobjfrmOBDec.
		/// </summary>
		public frmDecimal gobjfrmDecimal
		{
			get
			{
				return this._frmDecimal;
			}
			set
			{
				this._frmDecimal = value;
			}
		}

		public frmTradeAllocation gobjfrmTradeAllocation
		{
			get
			{
				return this._frmTradeAllocation;
			}
			set
			{
				this._frmTradeAllocation = value;
			}
		}

		/// <summary>
		/// The window that sends multiple orders is separate from the one that creates them
		/// (gobjfmMultiOrdCreate); each has its own field.
		/// </summary>
		public frmMultiOrdSend gobjfrmMultiOrdSend
		{
			get
			{
				return this._frmMultiOrdSend;
			}
			set
			{
				this._frmMultiOrdSend = value;
			}
		}

		/// <summary>
		/// Client-wise allocation, trade allocation and OI trade allocation are three types held in
		/// three fields.
		/// </summary>
		public frmClientWiseAllocation gobjfrmClientWiseAllocation
		{
			get
			{
				return this._frmClientWiseAllocation;
			}
			set
			{
				this._frmClientWiseAllocation = value;
			}
		}

		public frmModCanSlicedOrder gobjfrmModCanSlicedOrder
		{
			get
			{
				return this._frmModCanSlicedOrder;
			}
			set
			{
				this._frmModCanSlicedOrder = value;
			}
		}

		public frmSimultaneousOrderEntry gobjfrmSimultaneousOrderEntry
		{
			get
			{
				return this._frmSimultaneousOrderEntry;
			}
			set
			{
				this._frmSimultaneousOrderEntry = value;
			}
		}

		public frmFilter gobjfrmFilter
		{
			get
			{
				return this._frmFilter;
			}
			set
			{
				this._frmFilter = value;
			}
		}

		public frmOITradeAllocation gobjfrmOITradeAllocation
		{
			get
			{
				return _frmOITradeAllocation;
			}
			set
			{
				_frmOITradeAllocation = value;
			}
		}

		public frmLinkingOI gobjfrmLinkingOI
		{
			get
			{
				return this._frmLinkingOI;
			}
			set
			{
				this._frmLinkingOI = value;
			}
		}

		public frmBulkOrderCreate gobjfrmBulkOrderCreate
		{
			get
			{
				return this._frmBulkOrderCreate;
			}
			set
			{
				this._frmBulkOrderCreate = value;
			}
		}

		public frmOptionCalculator gobjfrmOptionCalculator
		{
			get
			{
				return _frmOptionCalculator;
			}
			set
			{
				_frmOptionCalculator = value;
			}
		}

		public frmManualFills gobjfrmManualFills
		{
			get
			{
				return _frmManualFills;
			}
			set
			{
				_frmManualFills = value;
			}
		}

		public frmFillDetails gobjfrmFillDetails
		{
			get
			{
				return _frmFillDetails;
			}
			set
			{
				_frmFillDetails=value;
			}
		}

		public frmMessageBox gobjfrmMessageBox
		{
			get
			{
				return _frmMessageBox;
			}
			set
			{
				_frmMessageBox = value;
			}
		}

		/// <summary>
		/// The single algo order creator and the bulk algo order creator below are different types
		/// with different fields.
		/// </summary>
		public frmAlgoOrderCreater gobjfrmAlgoOrderCreater
		{
			get
			{
				return _frmAlgoOrderCreater;
			}
			set
			{
				_frmAlgoOrderCreater = value;
			}
		}

		public frmBulkAlgoOrderCreater gobjfrmBulkAlgoOrderCreater
		{
			get
			{
				return _frmBulkAlgoOrderCreater;
			}
			set
			{
				_frmBulkAlgoOrderCreater = value;
			}
		}

		public frmAlgoCashFutureArbitrage gobjfrmAlgoCashFutureArbitrage
		{
			get
			{
				return _frmAlgoCashFutureArbitrage;
			}
			set
			{
				_frmAlgoCashFutureArbitrage = value;
			}
		}

		public frmAlgoSwitch gobjfrmAlgoSwitch
		{
			get
			{
				return _frmAlgoSwitch;
			}
			set
			{
				_frmAlgoSwitch = value;
			}
		}

		/// <summary>
		/// frmMktByPrice, frmMBP and frmShortMktByPrice are held in separate fields. Reusing one
		/// window does not reuse the others.
		/// </summary>
		public frmMktByPrice gobjfrmMktByPrice
		{
			get
			{
				return _frmMktByPrice;
			}
			set
			{
				_frmMktByPrice = value;
			}
		}

		public frmMBP gobjfrmMBP
		{
			get
			{
				return this._frmMBP;
			}
			set
			{
				this._frmMBP = value;
			}
		}

		/// <summary>
		/// Market by order and its query form (next property) are separate, and the market by price
		/// query at gobjfrmMBPQuery is held apart from both.
		/// </summary>
		public frmMktByOrder gobjfrmMktByOrder
		{
			get
			{
				return _frmMktByOrder;
			}
			set
			{
				_frmMktByOrder = value;
			}
		}

		public frmMktByOrderQuery gobjfrmMktByOrderQuery
		{
			get
			{
				return _frmMktByOrderQuery;
			}
			set
			{
				_frmMktByOrderQuery = value;
			}
		}

		public frmPreferences gobjfrmPreferences
		{
			get
			{
				return _frmPreferences;
			}
			set
			{
				_frmPreferences = value;
			}
		}

		public frmMBPQuery gobjfrmMBPQuery
		{
			get
			{
				return this._frmMBPQuery;
			}
			set
			{
				this._frmMBPQuery = value;
			}
		}

		public frmMarketStatus gobjfrmMarketStatus
		{
			get
			{
				return this._frmMarketStatus;
			}
			set
			{
				this._frmMarketStatus = value;
			}

		}

		public frmUpdateRequest gobjfrmUpdateRequest
		{
			get
			{
				return this._frmUpdateRequest;
			}
			set
			{
				this._frmUpdateRequest = value;
			}

		}

		/// <summary>
		/// The property reads _frmOiPopup, with a lower-case i, while the type is frmOIPopup.
		/// </summary>
		public frmOIPopup gobjfrmOIPopup
		{
			get
			{
				return _frmOiPopup;
			}
			set
			{
				_frmOiPopup = value;
			}
		}

		/// <summary>
		/// The property name is spelled Staus, and callers must match it. The backing field is
		/// _frmBcastStatus.
		/// </summary>
		public frmBcastStatus gobjfrmBcastStaus
		{
			get
			{
				return _frmBcastStatus;
			}
			set
			{
				_frmBcastStatus = value;
			}
		}

		public frmClock gobjfrmClock
		{
			get
			{
				return _frmClock;
			}
			set
			{
				_frmClock = value;
			}
		}

		public frmToolTip gobjfrmToolTip
		{
			get
			{
				return _frmToolTip;
			}
			set
			{
				_frmToolTip = value;
			}
		}

		public frmBulkAssign gobjfrmBulkAssign
		{
			get
			{
				return _frmBulkAssign;
			}
			set
			{
				_frmBulkAssign = value;
			}
		}

		public frmMarketMovement gobjfrmMarketMovement
		{
			get
			{
				return _frmMarketMovement;
			}
			set
			{
				_frmMarketMovement = value;
			}
		}

		public frmDealerList gobjfrmDealerList
		{
			get
			{
				return _frmDealerList;
			}
			set
			{
				_frmDealerList = value;
			}
		}

		public frmUnreadMessages gobjfrmUnreadMessages
		{
			get
			{
				return _frmUnreadMessages;
			}
			set
			{
				_frmUnreadMessages = value;
			}
		}

		public frmTopGainersLosers gobjfrmTopGainersLosers
		{
			get
			{
				return _frmTopGainersLosers;
			}
			set
			{
				_frmTopGainersLosers = value;
			}
		}

		public frmPreOpenSecurityMaster gobjfrmPreOpenSecurityMaster
		{
			get
			{
				return _frmPreOpenSecurityMaster;
			}
			set
			{
				_frmPreOpenSecurityMaster = value;
			}
		}

		/// <summary>
		/// This is a plain flag that starts false until it is set. Nothing in this accessor loads
		/// anything.
		/// </summary>
		public bool IsLoadedForFixAlgo
		{
			get
			{
				return isLoadedForFixAlgo;
			}
			set
			{
				isLoadedForFixAlgo = value;
			}
		}

		public frmAlgoActivityLog gobjfrmAlgoActivityLog
		{
			get
			{
				return _frmAlgoActivityLog;
			}
			set
			{
				_frmAlgoActivityLog = value;
			}
		}

		public frmShortMktByPrice gobjfrmShortMktByPrice
		{
			get
			{
				return _frmShortMktByPrice;
			}
			set
			{
				_frmShortMktByPrice = value;
			}
		}

		public frmCollateralSecList gobjfrmCollateralSecList
		{
			get
			{
				return _frmCollateralSecList;
			}
			set
			{
				_frmCollateralSecList = value;
			}
		}

		/// <summary>
		/// The client authentication window and its success window (next property) hold separate
		/// fields; neither accessor raises the OnIVRSClientAuthentication event declared above.
		/// </summary>
		public frmClientAuthentication gobjfrmClientAuth
		{
			get
			{
				return _frmClientAuthentication;
			}
			set
			{
				_frmClientAuthentication = value;
			}
		}

		public frmClientAuthSuccess gobjfrmClientAuthSuccess
		{
			get
			{
				return _frmClientAuthSuccess;
			}
			set
			{
				_frmClientAuthSuccess = value;
			}
		}

		/// <summary>
		/// frmUploadLogsOrDB is exposed as gobjfrmUploadLogsDB, without the Or.
		/// </summary>
		public frmUploadLogsOrDB gobjfrmUploadLogsDB
		{
			get
			{
				return _frmUploadLogsDB;
			}
			set
			{
				_frmUploadLogsDB = value;
			}
		}

		public frmUtilizationLink gobjfrmUtilizationLink
		{
			get
			{
				return _frmUtilizationLink;
			}
			set
			{
				_frmUtilizationLink = value;
			}
		}

		public frmViewLimits gobjfrmViewLimits
		{
			get
			{
				return _frmViewLimits;
			}
			set
			{
				_frmViewLimits = value;
			}
		}

		public frmObligation gobjfrmObligation
		{
			get
			{
				return _frmObligation;
			}
			set
			{
				_frmObligation = value;
			}
		}

		public frmSecurityDetails gobjfrmSecurityDetails
		{
			get
			{
				return _frmSecurityDetails;
			}
			set
			{
				_frmSecurityDetails = value;
			}
		}

		/// <summary>
		/// The fund transfer, bank balance and demat balance windows each have their own slot, so
		/// opening one does not replace another's reference.
		/// </summary>
		public frmFundTransfer gobjfrmFundTransfer
		{
			get
			{
				return _frmFundTransfer;
			}
			set
			{
				_frmFundTransfer = value;
			}
		}

		public frmGetBankBalance gobjfrmGetBankBalance
		{
			get
			{
				return _frmGetBankBalance;
			}
			set
			{
				_frmGetBankBalance = value;
			}
		}

		public frmDematBalance gobjfrmDematBalance
		{
			get
			{
				return _frmDematBalance;
			}
			set
			{
				_frmDematBalance = value;
			}
		}

		public frmStockDetails gobjfrmStockDetails
		{
			get
			{
				return _frmStockDetails;
			}
			set
			{
				_frmStockDetails = value;
			}
		}

		public frmPutCallParity gobjfrmPutCallParity
		{
			get
			{
				return _frmPutCallParity;
			}
			set
			{
				_frmPutCallParity = value;
			}
		}

		public frmAdhocHoldRelease gobjfrmAdhocHoldRelease
		{
			get
			{
				return _frmAdhocHoldRelease;
			}
			set
			{
				_frmAdhocHoldRelease = value;
			}
		}

		public frmDOB gobjfrmDOB
		{
			get
			{
				return _frmDOB;
			}
			set
			{
				_frmDOB = value;
			}
		}

		/// <summary>
		/// frmGTDOrderDetails is exposed under the short name gobjfrmGTD; the GTD order book
		/// further down, gobjfrmGTDOrderBook, has its own field.
		/// </summary>
		public frmGTDOrderDetails gobjfrmGTD
		{
			get
			{
				return _frmGTD;
			}
			set
			{
				_frmGTD = value;
			}
		}

		public frmProxyDetails gobjfrmProxyDetails
		{
			get
			{
				return _frmProxyDetails;
			}
			set
			{
				_frmProxyDetails = value;
			}
		}

		public frmConvertPrevPositions gobjfrmConvertPrevPositions
		{
			get
			{
				return _frmConvertPrevPositions;
			}
			set
			{
				_frmConvertPrevPositions = value;
			}
		}

		public frmSORExchPref gobjfrmSORExchPref
		{
			get
			{
				return _frmSORExchPref;
			}
			set
			{
				_frmSORExchPref = value;
			}
		}

		public frmPortfolioInterface gobjfrmPortfolioInterface
		{
			get
			{
				return this._frmPortfolioInterface;
			}
			set
			{
				this._frmPortfolioInterface = value;
			}
		}

		/// <summary>
		/// Mutual Fund
		/// </summary>
		public frmMKTWatch gobjfrmMKTWatch
		{
			get
			{
				// The field carries an MF suffix (_frmMKTWatchMF) that the property name lacks.
				return this._frmMKTWatchMF;
			}
			set
			{
				this._frmMKTWatchMF = value;
			}
		}

		public frmOrderEntryMF gobjfrmOrderEntryMF
		{
			get
			{
				return this._frmOrderEntryMF;
			}
			set
			{
				this._frmOrderEntryMF = value;
			}
		}

		/// <summary>
		/// From here most mutual fund properties end in MF, and each reads a field with the same MF
		/// suffix.
		/// </summary>
		public frmSchemeDistributor gobjfrmSchemeDistributorMF
		{
			get
			{
				return this._frmSchemeDistributorMF;
			}
			set
			{
				this._frmSchemeDistributorMF = value;
			}
		}

		public frmSchemeList gobjfrmSchemeListMF
		{
			get
			{
				return this._frmSchemeListMF;
			}
			set
			{
				this._frmSchemeListMF = value;
			}
		}

		public frmQuery gobjfrmQueryMF
		{
			get
			{
				return this._frmQueryMF;
			}
			set
			{
				this._frmQueryMF = value;
			}
		}

		public frmPendingOrdersMF gobjfrmPendingOrdersMF
		{
			get
			{
				return this._frmPendingOrdersMF;
			}
			set
			{
				this._frmPendingOrdersMF = value;
			}
		}

		/// <summary>
		/// frmSelectList is exposed under the shorter name gobjfrmSelListMF.
		/// </summary>
		public frmSelectList gobjfrmSelListMF
		{
			get
			{
				return this._frmSelectListMF;
			}
			set
			{
				this._frmSelectListMF = value;
			}
		}

		/// <summary>
		/// The mutual fund activity book is separate from the switch activity book and from the
		/// offer activity book further down; each has its own type and field.
		/// </summary>
		public frmActivityBook gobjfrmActivityBookMF
		{
			get
			{
				return this._frmActivityBookMF;
			}
			set
			{
				this._frmActivityBookMF = value;
			}
		}

		public frmSearchResult gobjfrmSearchResultMF
		{
			get
			{
				return this._frmSearchResultMF;
			}
			set
			{
				this._frmSearchResultMF = value;
			}
		}

		public frmPlaceRequest gobjfrmPlaceRequestMF
		{
			get
			{
				return this._frmPlaceRequestMF;
			}
			set
			{
				this._frmPlaceRequestMF = value;
			}
		}

		public frmMFDOrderEntry gobjfrmMFDOrderEntryMF
		{
			get
			{
				return this._frmMFDOrderEntryMF;
			}
			set
			{
				this._frmMFDOrderEntryMF = value;
			}
		}

		/// <summary>
		/// frmSIPSWPOrderEntry and frmMFSIPSWPOrderEntry are different types with separate fields.
		/// The second one is exposed under the name gobfrmMFESIPSWPOrderEntry.
		/// </summary>
		public frmSIPSWPOrderEntry gobjfrmSIPSWPOrderEntryMF
		{
			get
			{
				return this._frmSIPSWPOrderEntryMF;
			}
			set
			{
				this._frmSIPSWPOrderEntryMF = value;
			}
		}

		/// <summary>
		/// The prefix is gob, not gobj. Callers must use the name as spelled.
		/// </summary>
		public frmMFSIPSWPOrderEntry gobfrmMFESIPSWPOrderEntry
		{
			get
			{
				// The backing field _frmMFESIPSWPOrderEntry keeps an E that the type
				// frmMFSIPSWPOrderEntry does not have.
				return this._frmMFESIPSWPOrderEntry;
			}
			set
			{
				this._frmMFESIPSWPOrderEntry = value;
			}
		}

		/// <summary>
		/// The SIP/SWP query and the SIP/SWP book below are two types in two fields.
		/// </summary>
		public frmSIPSWPQuery gobjfrmSIPSWPQueryMF
		{
			get
			{
				return this._frmSIPSWPQueryMF;
			}
			set
			{
				this._frmSIPSWPQueryMF = value;
			}
		}

		public frmSIPSWPbook gobjfrmSIPSWPbookMF
		{
			get
			{
				return this._frmSIPSWPbookMF;
			}
			set
			{
				this._frmSIPSWPbookMF = value;
			}
		}

		/// <summary>
		/// This uses the same type, frmQuery, as gobjfrmQueryMF but has its own field, _frmQuery.
		/// Assigning one window never replaces the other.
		/// </summary>
		public frmQuery gobjfrmQuery
		{
			get
			{
				return this._frmQuery;
			}
			set
			{
				this._frmQuery = value;
			}
		}

		public frmSIPSWPViewDetails gobjfrmSIPSWPViewDetailsMF
		{
			get
			{
				return this._frmSIPSWPViewDetailsMF;
			}
			set
			{
				this._frmSIPSWPViewDetailsMF= value;
			}
		}

		/// <summary>
		/// The unit holding query and the unit holding view below are different types, each with
		/// its own field.
		/// </summary>
		public frmQueryUnitHolding gobjfrmQueryUnitHoldingMF
		{
			get
			{
				return this._frmQueryUnitHoldingMF;
			}
			set
			{
				this._frmQueryUnitHoldingMF = value;
			}
		}

		public frmUnitHolding gobjfrmUnitHoldingMF
		{
			get
			{
				return this._frmUnitHoldingMF;
			}
			set
			{
				this._frmUnitHoldingMF = value;
			}
		}
			
		/// <summary>
		/// Switch order entry, query, book and activity book are four types in four fields, so any
		/// one of them may be set while the others are null.
		/// </summary>
		public frmSwitchOrder gobjfrmSwitchOrderMF
		{
			get
			{
				return this._frmSwitchOrderMF;
			}
			set
			{
				this._frmSwitchOrderMF = value;
			}
		}

		public frmSwitchOrderQuery gobjfrmSwitchOrderQueryMF
		{
			get
			{
				return this._frmSwitchOrderQueryMF;
			}
			set
			{
				this._frmSwitchOrderQueryMF = value;
			}
		}

		public frmSwitchOrderBook gobjfrmSwitchOrderBookMF
		{
			get
			{
				return this._frmSwitchOrderBookMF;
			}
			set
			{
				this._frmSwitchOrderBookMF = value;
			}
		}

		public frmSwitchActivityBook gobjfrmSwitchActivityBookMF
		{
			get
			{
				return this._frmSwitchActivityBookMF;
			}
			set
			{
				this._frmSwitchActivityBookMF = value;
			}
		}

		/// <summary>
		/// STP order entry, query, book and view details follow the same layout: four types, four
		/// fields, no link between them.
		/// </summary>
		public frmSTPOrderEntry gobjfrmSTPOrderEntryMF
		{
			get
			{
				return this._frmSTPOrderEntryMF;
			}
			set
			{
				this._frmSTPOrderEntryMF = value;
			}
		}

		public frmSTPOrderQuery gobjfrmSTPOrderQueryMF
		{
			get
			{
				return this._frmSTPOrderQueryMF;
			}
			set
			{
				this._frmSTPOrderQueryMF = value;
			}
		}
		public frmSTPOrderBook gobjfrmSTPOrderBookMF
		{
			get
			{
				return this._frmSTPOrderBookMF;
			}
			set
			{
				this._frmSTPOrderBookMF = value;
			}
		}
		public frmSTPViewDetails gobjfrmSTPViewDetailsMF
		{
			get
			{
				return this._frmSTPViewDetailsMF;
			}
			set
			{
				this._frmSTPViewDetailsMF = value;
			}
		}

		/// <summary>
		/// frmClientListMF is a different type from frmClientList at gobjfrmClientList, so the
		/// mutual fund client list never shares that slot.
		/// </summary>
		public frmClientListMF gobjfrmClientListMF
		{
			get
			{
				return _frmClientListMF;
			}
			set
			{
				_frmClientListMF = value;
			}
		}
		public frmAddMultipleSchemes gobjfrmAddMultipleSchemesMF
		{
			get
			{
				return this._frmAddMultipleSchemesMF;
			}
			set
			{
				this._frmAddMultipleSchemesMF = value;
			}
		}

		/// <summary>
		/// frmNFOFMP is exposed as gobjfrmNFOFMPListMF, with List added to the name, and reads the
		/// field _frmNFOFMPMF.
		/// </summary>
		public frmNFOFMP gobjfrmNFOFMPListMF
		{
			get
			{
				return this._frmNFOFMPMF;
			}
			set
			{
				this._frmNFOFMPMF = value;
			}
		}

		/// <summary>
		/// gobjfrmMFSchemeList holds frmMFSchemeList, a different type from frmSchemeList under
		/// gobjfrmSchemeListMF, so the two scheme lists are separate references.
		/// </summary>
		public frmMFSchemeList gobjfrmMFSchemeList
		{
			get
			{
				return this._frmMFSchemeList;
			}
			set
			{
				this._frmMFSchemeList = value;
			}
		}

		/// <summary>
		/// The backing field is _frmFatca. The property returns it unchanged, so it is null until
		/// some caller assigns a form.
		/// </summary>
		public frmFATCA gobjfrmFATCA
		{
			get
			{
				return this._frmFatca;
			}
			set
			{
				this._frmFatca=value;
			}
		}
        
		//Mutual Fund End

		public frmGTDOrderBook gobjfrmGTDOrderBook
		{
			// The GTD order book is held apart from the GTD details window at gobjfrmGTD.
			get
			{
				return _frmGTDOrderBook;
			}
			set
			{
				_frmGTDOrderBook = value;
			}
		}

		#region Offer To Buy

		/// <summary>
		/// These buyback accessors follow the same rule as the rest. References are stored as given
		/// and are not checked against the form's open state.
		/// </summary>
		public frmOfferToBuy gobjfrmOfferToBuy
		{
			get
			{
				return _frmOfferToBuy;
			}
			set
			{
				_frmOfferToBuy = value;
			}
		}

		/// <summary>
		/// The offer to buy order book, query, order entry, activity book and view limits each have
		/// their own field, so assigning one leaves the others as they were.
		/// </summary>
		public frmOfferToBuyOrderBook gobjfrmOfferToBuyOrderBook
		{
			get
			{
				return _frmOfferToBuyOrderBook;
			}
			set
			{
				_frmOfferToBuyOrderBook = value;
			}
		}

		public frmOfferToBuyQuery gobjfrmOfferToBuyQuery
		{
			get
			{
				return _frmOfferToBuyQuery;
			}
			set
			{
				_frmOfferToBuyQuery = value;
			}
		}

		public frmOfferToBuyOrderEntry gobjfrmOfferToBuyOrderEntry
		{
			get
			{
				return _frmOfferToBuyOrderEntry;
			}
			set
			{
				_frmOfferToBuyOrderEntry = value;
			}
		}

		/// <summary>
		/// Unlike its neighbours, both the type frmOfferActivityBook and the property name leave
		/// out ToBuy.
		/// </summary>
		public frmOfferActivityBook gobjfrmOfferActivityBook
		{
			get
			{
				return _frmOfferActivityBook;
			}
			set
			{
				_frmOfferActivityBook = value;
			}
		}

		public frmOfferToBuyViewLimits gobjfrmOfferToBuyViewLimits
		{
			get
			{
				return _frmOfferToBuyViewLimits;
			}
			set
			{
				_frmOfferToBuyViewLimits = value;
			}
		}


		#endregion




	}
}

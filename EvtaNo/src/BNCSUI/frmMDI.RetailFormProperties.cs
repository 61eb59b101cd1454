/*
 * Extends frmMDI with storage that other code reads and writes through properties. Most members
 * are plain get/set pairs, each backed by one field that holds a single reference of a
 * frm-prefixed type. A few properties also copy each new value into static globals on clsVariables
 * or clsBALCommon.gobjclsLogin. The instance value and the global stay in step only when
 * assignment goes through the property, since every getter reads the instance field, not the
 * global. Three events are declared for outside code to subscribe to.
 */
using RaldeVia;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using Microsoft.VisualBasic;
using TraderWorkstation.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds one frmMandateRegistration reference. The setter only overwrites the field:
        /// assigning a new object or null neither closes nor disposes the one previously held, so
        /// that is left to whoever created it. The same applies to every reference property below.
        /// </summary>
        private frmMandateRegistration _frmMandateRegistration;
        public frmMandateRegistration gobjfrmMandateRegistration
        {
            get { return _frmMandateRegistration; }
            set { _frmMandateRegistration = value; }
        }

        /// <summary>
        /// Stores the value and also pushes it into clsBALCommon.gobjclsLogin.ITS_MF_Servlet_Ows,
        /// so code reading the login object sees the same string. The getter returns the stored
        /// copy, so a later direct write to ITS_MF_Servlet_Ows is not reflected here.
        /// </summary>
        public string UnitHold_Servlet
        {
            get { return _UnitHold_Servlet; }
            set
            {
                _UnitHold_Servlet = value;
                clsBALCommon.gobjclsLogin.ITS_MF_Servlet_Ows = _UnitHold_Servlet;
            }
        }

        private bool _Pagination;
        /// <summary>
        /// Copies the flag into clsVariables.gblnPrivPagination on every set, even when the value
        /// is unchanged. Until the first set, the getter returns false whatever the global holds,
        /// because _Pagination starts at the default false.
        /// </summary>
        public bool Pagination
        {
            get { return _Pagination; }
            set
            {
                _Pagination = value;
                clsVariables.gblnPrivPagination = _Pagination;
            }
        }
        private bool _gbIsMFSchemeListLoaded;
        /// <summary>
        /// A plain flag with no global mirror, unlike Pagination. It starts false and changes only
        /// when code assigns it.
        /// </summary>
        public bool gbIsMFSchemeListLoaded
        {
            get { return this._gbIsMFSchemeListLoaded; }
            set { this._gbIsMFSchemeListLoaded = value; }
        }

        /// <summary>
        /// Writes the same string to clsVariables.gstrSecondHolder. Nothing here checks or trims
        /// the value, so null or an empty string is copied to the global as given.
        /// </summary>
        public string SecondHolder
        {
            get { return _SecondHolder; }
            set
            {
                _SecondHolder = value;
                clsVariables.gstrSecondHolder = _SecondHolder;
            }
        }

        /// <summary>
        /// Mirrors into clsVariables.gstrThirdHolder in the same way as SecondHolder, with no check
        /// on the value.
        /// </summary>
        public string ThirdHolder
        {
            get { return _ThirdHolder; }
            set
            {
                _ThirdHolder = value;
                clsVariables.gstrThirdHolder = _ThirdHolder;
            }
        }

        private bool _PublicChk;
        /// <summary>
        /// Copies the flag into clsVariables.gbPublicChk. It is set independently of SelectiveChk,
        /// so nothing here stops both being true at once.
        /// </summary>
        public bool PublicChk
        {
            get { return _PublicChk; }
            set { _PublicChk = value; clsVariables.gbPublicChk = _PublicChk; }
        }

        private bool _SelectiveChk;
        /// <summary>
        /// Mirrors into clsVariables.gbSelectiveChk. Reading back goes through _SelectiveChk, not
        /// the global.
        /// </summary>
        public bool SelectiveChk
        {
            get { return _SelectiveChk; }
            set { _SelectiveChk = value; clsVariables.gbSelectiveChk = _SelectiveChk; }
        }

        private frmCollaterals _frmCollaterals;
        public frmCollaterals gobjfrmCollaterals
        {
            get { return _frmCollaterals; }
            set { _frmCollaterals = value; }
        }

        /// <summary>
        /// Each frmSIP reference below is its own slot: setting or clearing one leaves the others
        /// unchanged.
        /// </summary>
        private frmSIPRequest _frmSipRequest;
        public frmSIPRequest gobjfrmSipRequest
        {
            get { return _frmSipRequest; }
            set { _frmSipRequest = value; }
        }
        private frmSIPRequestBook _frmSipRequestBook;
        public frmSIPRequestBook gobjfrmSipRequestBook
        {
            get { return _frmSipRequestBook; }
            set { _frmSipRequestBook = value; }
        }
        private frmSIPRequestDetails _frmSipRequestDetails;
        public frmSIPRequestDetails gobjfrmSipRequestDetails
        {
            get { return _frmSipRequestDetails; }
            set { _frmSipRequestDetails = value; }
        }
        private frmSIPRequestOrders _frmSipRequestOrders;
        public frmSIPRequestOrders gobjfrmSipRequestOrders
        {
            get { return _frmSipRequestOrders; }
            set { _frmSipRequestOrders = value; }
        }
        private frmSIPList _frmSiplist;
        public frmSIPList gobjfrmSiplist
        {
            get { return _frmSiplist; }
            set { _frmSiplist = value; }
        }
        private frmQuickSIPTemplate _frmQuickSIPTemplate;
        public frmQuickSIPTemplate gobjfrmQuickSIPTemplate
        {
            get { return _frmQuickSIPTemplate; }
            set { _frmQuickSIPTemplate = value; }
        }

        private frmQuickSIPOrderEntry _frmQuickSIPOrderEntry;
        public frmQuickSIPOrderEntry gobjfrmQuickSIPOrderEntry
        {
            get { return _frmQuickSIPOrderEntry; }
            set { _frmQuickSIPOrderEntry = value; }
        }
        private frmQuickSIPRequestBook _frmQuickSipRequestBook;
        public frmQuickSIPRequestBook gobjfrmQuickSipRequestBook
        {
            get { return _frmQuickSipRequestBook; }
            set { _frmQuickSipRequestBook = value; }
        }
        private frmQuickSIPRequestOrders _frmQuickSipRequestOrders;
        public frmQuickSIPRequestOrders gobjfrmQuickSipRequestOrders
        {
            get { return _frmQuickSipRequestOrders; }
            set { _frmQuickSipRequestOrders = value; }
        }

        /// <summary>
        /// Each reference here is held until overwritten; assigning null is allowed and simply
        /// clears the slot.
        /// </summary>
        private frmOverdraft _frmOverdraft;
        public frmOverdraft gobjfrmOverdraft
        {
            get { return _frmOverdraft; }
            set { _frmOverdraft = value; }
        }
        private frmMargin _frmMargin;
        public frmMargin gobjfrmMargin
        {
            get { return _frmMargin; }
            set { _frmMargin = value; }
        }


        private frmCoverOrders _frmCoverOrders;
        public frmCoverOrders gobjfrmCoverOrders
        {
            get { return _frmCoverOrders; }
            set { _frmCoverOrders = value; }
        }

        private frmCoverOpenPositions _frmCoverOpenPositions;
        public frmCoverOpenPositions gobjfrmCoverOpenPositions
        {
            get { return _frmCoverOpenPositions; }
            set { _frmCoverOpenPositions = value; }
        }

        private frmCashProjection _frmCashProjection;
        public frmCashProjection gobjfrmCashProjection
        {
            get { return _frmCashProjection; }
            set { _frmCashProjection = value; }
        }
        private frmShareProjection _frmShareProjection;
        public frmShareProjection gobjfrmShareProjection
        {
            get { return _frmShareProjection; }
            set { _frmShareProjection = value; }
        }

        private frmOpenPositions _frmOpenPositions;
        public frmOpenPositions gobjfrmOpenPositions
        {
            get { return _frmOpenPositions; }
            set { _frmOpenPositions = value; }
        }

        private frmPreviousOpenPositionDetails _frmPreviousOpenPositionDetails;
        public frmPreviousOpenPositionDetails gobjfrmPreviousOpenPositionDetails
        {
            get { return _frmPreviousOpenPositionDetails; }
            set { _frmPreviousOpenPositionDetails = value; }
        }

        private frmSnapQuote _frmSnapQuote;
        public frmSnapQuote gobjfrmSnapQuote
        {
            get { return _frmSnapQuote; }
            set { _frmSnapQuote = value; }
        }

        private frmCashFlow _frmCashFlow;
        public frmCashFlow gobjfrmCashFlow
        {
            get { return _frmCashFlow; }
            set { _frmCashFlow = value; }
        }

        /// <summary>
        /// The setter body does nothing beyond storing the reference.
        /// </summary>
        private frmSelectList _frmSelectList;
        public frmSelectList gobjfrmSelectList
        {
            get { return _frmSelectList; }
            set
            {
                _frmSelectList = value;
            }
        }
        /// <summary>
        /// The field is public, so callers can assign it directly or through
        /// gobjfrmDividendBookQuery. Both routes change the same storage.
        /// </summary>
        public frmDividendBookQuery _frmDividendBookQuery;
        public frmDividendBookQuery gobjfrmDividendBookQuery
        {
            get { return _frmDividendBookQuery; }
            set { _frmDividendBookQuery = value; }
        }

        private frmNriMaxHldLimit _frmNriMaxHldLimit;
        public frmNriMaxHldLimit gobjfrmNriMaxHldLimit
        {
            get { return _frmNriMaxHldLimit; }
            set { _frmNriMaxHldLimit = value; }
        }


        /// <summary>
        /// A plain reference slot with no side effects on set.
        /// </summary>
        private frmETF _frmETF;
        public frmETF gobjfrmETF
        {
            get { return _frmETF; }
            set { _frmETF = value; }
        }

        private frmBrokerageDetails _frmBrokerageDetails;
        public frmBrokerageDetails gobjfrmBrokerageDetails
        {
            get { return _frmBrokerageDetails; }
            set { _frmBrokerageDetails = value; }
        }

        private frmGraph _frmGraph;
        public frmGraph gobjfrmGraph
        {
            get { return _frmGraph; }
            set { _frmGraph = value; }
        }

        private frmReportProgress _frmReportProgress;
        public frmReportProgress gobjfrmReportProgress
        {
            get { return _frmReportProgress; }
            set { _frmReportProgress = value; }
        }

        /// <summary>
        /// The expanded setter still only stores the reference.
        /// </summary>
        private frmCostOfCarry _frmCostOfCarry;
        public frmCostOfCarry gobjfrmCostOfCarry
        {
            get { return _frmCostOfCarry; }
            set
            {
                _frmCostOfCarry = value;
            }
        }

        private frmMessagePopup _frmMessagePopup;
        public frmMessagePopup gobjfrmMessagePopup
        {
            get { return _frmMessagePopup; }
            set { _frmMessagePopup = value; }
        }

        private frmTrailingOrderDetails _frmTrailingOrderDetails;
        /// <summary>
        /// The property is named like its type rather than with a gobj prefix, but it still stores
        /// and returns only _frmTrailingOrderDetails.
        /// </summary>
        public frmTrailingOrderDetails frmTrailingOrderDetails
        {
            get { return _frmTrailingOrderDetails; }
            set { _frmTrailingOrderDetails = value; }
        }


        /// <summary>
        /// The field is public as well as wrapped by gobjfrmDormantClient, so a direct assignment
        /// is seen through the property.
        /// </summary>
        public frmDormantClient _frmDormantClient;
        public frmDormantClient gobjfrmDormantClient
        {
            get { return _frmDormantClient; }
            set { _frmDormantClient = value; }
        }

        /// <summary>
        /// The field is public, so writes through either the field or gobjfrmResearchCalls land in
        /// the same place.
        /// </summary>
        public frmResearchCalls _frmResearchCalls;
        public frmResearchCalls gobjfrmResearchCalls
        {
            get { return _frmResearchCalls; }
            set { _frmResearchCalls = value; }
        }

        /// <summary>
        /// The field is public, and gobjfrmResearchCallNotification reads and writes that same
        /// field.
        /// </summary>
        public frmResearchCallNotification _frmResearchCallNotification;
        public frmResearchCallNotification gobjfrmResearchCallNotification
        {
            get { return _frmResearchCallNotification; }
            set { _frmResearchCallNotification = value; }
        }

        /// <summary>
        /// The public field and gobjfrmChangeLog share storage, so clearing one clears what the
        /// other returns.
        /// </summary>
        public frmChangeLogDisplay _frmChangeLog;

        public frmChangeLogDisplay gobjfrmChangeLog
        {
            get { return _frmChangeLog; }
            set { _frmChangeLog = value; }
        }

        private frmMissedTrades _frmMissedTrades;

        /// <summary>
        /// A private field reached only through this property.
        /// </summary>
        public frmMissedTrades gobjfrmMissedTrades
        {
            get { return _frmMissedTrades; }
            set { _frmMissedTrades = value; }
        }

        #region BLTP -1933
        private string _buySell;
        /// <summary>
        /// A plain string store with no validation or global mirror. Any value, including null, is
        /// kept as given.
        /// </summary>
        public string BuySell
        {
            get { return _buySell; }
            set { _buySell = value; }
        }
        #endregion BLTP-1933

        private frmViewNetPositionDetails _frmViewNetPositionDetails;
        public frmViewNetPositionDetails gobjfrmViewNetPositionDetails
        {
            get { return _frmViewNetPositionDetails; }
            set { _frmViewNetPositionDetails = value; }
        }

        /// <summary>
        /// A second frmMandateRegistration slot, separate from _frmMandateRegistration. A value set
        /// through gobjfrmMadatereg is not visible through gobjfrmMandateRegistration, and the
        /// reverse.
        /// </summary>
        private frmMandateRegistration _frmMandateReg;
        public frmMandateRegistration gobjfrmMadatereg
        {
            get { return _frmMandateReg; }
            set { _frmMandateReg = value; }
        }

        private frmMandateStatus _frmMandateStatus;
        /// <summary>
        /// Holds the frmMandateStatus reference independently of both mandate registration slots.
        /// </summary>
        public frmMandateStatus gobjfrmMadateStatus
        {
            get { return _frmMandateStatus; }
            set { _frmMandateStatus = value; }
        }


        /// <summary>
        /// A field-like event that stays null until a handler subscribes, so code that raises it
        /// needs a null check. The DownloadSTOrders delegate type fixes the handler signature.
        /// </summary>
        public event DownloadSTOrders downloadstorders;

        /// <summary>
        /// Handlers must match the CloseClock delegate. With no subscribers the event is null, and
        /// raising it unchecked would throw.
        /// </summary>
        public event CloseClock RaiseCloseEvent;

        /// <summary>
        /// Subscribers attach through the LoadMarketWatch delegate. Like the other two events, it
        /// is null until the first handler is added.
        /// </summary>
        public event LoadMarketWatch reloginLoadMktWatch;

    }
}

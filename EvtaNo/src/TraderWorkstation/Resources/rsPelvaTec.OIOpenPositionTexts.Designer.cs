namespace TraderWorkstation.Resources
{
    internal partial class rsPelvaTec
    {
        internal static string frmObligation_Exchange
        {
            get { return ResourceManager.GetString("frmObligation_Exchange", resourceCulture); }
        }

        internal static string frmObligation_Expected_Payout
        {
            get { return ResourceManager.GetString("frmObligation_Expected_Payout", resourceCulture); }
        }

        internal static string frmObligation_ObligationAmt
        {
            get { return ResourceManager.GetString("frmObligation_ObligationAmt", resourceCulture); }
        }

        internal static string frmObligation_ObligationQty
        {
            get { return ResourceManager.GetString("frmObligation_ObligationQty", resourceCulture); }
        }

        internal static string frmObligation_Payout_Release
        {
            get { return ResourceManager.GetString("frmObligation_Payout_Release", resourceCulture); }
        }

        internal static string frmObligation_SecurityID
        {
            get { return ResourceManager.GetString("frmObligation_SecurityID", resourceCulture); }
        }

        internal static string frmObligation_Segment
        {
            get { return ResourceManager.GetString("frmObligation_Segment", resourceCulture); }
        }

        internal static string frmObligation_SetNo
        {
            get { return ResourceManager.GetString("frmObligation_SetNo", resourceCulture); }
        }

        internal static string frmObligation_SetType
        {
            get { return ResourceManager.GetString("frmObligation_SetType", resourceCulture); }
        }

        internal static string frmOfferToBuyViewLimits_Hold
        {
            get { return ResourceManager.GetString("frmOfferToBuyViewLimits_Hold", resourceCulture); }
        }

        internal static string frmOfferToBuyViewLimits_PayInSuccess
        {
            get { return ResourceManager.GetString("frmOfferToBuyViewLimits_PayInSuccess", resourceCulture); }
        }

        internal static string frmOfflineOrderLog
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_AON
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_AON", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Book
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Book", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_BS
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_BS", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_btnSearch
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_btnSearch", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_btnShow
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_btnShow", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_BuyBackFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_BuyBackFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Client
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Client", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_CounterBroker
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_CounterBroker", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_CustID
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_CustID", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_DayFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_DayFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_DiscQty
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_DiscQty", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_DiscQtyFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_DiscQtyFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_ErrorDescription
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_ErrorDescription", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Exchange
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Exchange", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_ExpDate
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_ExpDate", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_GTC
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_GTC", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_GTDate
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_GTDate", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_GTDay
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_GTDay", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Instrument
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Instrument", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_IOC
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_IOC", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_MFFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_MFFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_MFQty
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_MFQty", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_MITFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_MITFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Mkt
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Mkt", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_MKTFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_MKTFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_OC
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_OC", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Option
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Option", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Price
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Price", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_ProCli
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_ProCli", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Qty
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Qty", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_rdoCLI
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_rdoCLI", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_rdoDerivative
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_rdoDerivative", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_rdoEquity
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_rdoEquity", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_rdoPRO
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_rdoPRO", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_RefNo
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_RefNo", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Remarks
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Remarks", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_SLFlg
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_SLFlg", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_StrikePrice
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_StrikePrice", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_Symbol
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_Symbol", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_TrgPrice
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_TrgPrice", resourceCulture); }
        }

        internal static string frmOfflineOrderLog_UV
        {
            get { return ResourceManager.GetString("frmOfflineOrderLog_UV", resourceCulture); }
        }

        internal static string frmOIInbox
        {
            get { return ResourceManager.GetString("frmOIInbox", resourceCulture); }
        }

        internal static string frmOIInbox_ExpDate
        {
            get { return ResourceManager.GetString("frmOIInbox_ExpDate", resourceCulture); }
        }

        internal static string frmOIInbox_Instrument
        {
            get { return ResourceManager.GetString("frmOIInbox_Instrument", resourceCulture); }
        }

        internal static string frmOIInbox_Notification
        {
            get { return ResourceManager.GetString("frmOIInbox_Notification", resourceCulture); }
        }

        internal static string frmOIInbox_OINum
        {
            get { return ResourceManager.GetString("frmOIInbox_OINum", resourceCulture); }
        }

        internal static string frmOIInbox_Option
        {
            get { return ResourceManager.GetString("frmOIInbox_Option", resourceCulture); }
        }

        internal static string frmOIInbox_ReadFlag
        {
            get { return ResourceManager.GetString("frmOIInbox_ReadFlag", resourceCulture); }
        }

        internal static string frmOIInbox_Status
        {
            get { return ResourceManager.GetString("frmOIInbox_Status", resourceCulture); }
        }

        internal static string frmOIInbox_StrikePrice
        {
            get { return ResourceManager.GetString("frmOIInbox_StrikePrice", resourceCulture); }
        }

        internal static string frmOIInboxShowDetails
        {
            get { return ResourceManager.GetString("frmOIInboxShowDetails", resourceCulture); }
        }

        internal static string frmOIInboxShowDetails_Accepted
        {
            get { return ResourceManager.GetString("frmOIInboxShowDetails_Accepted", resourceCulture); }
        }

        internal static string frmOIInboxShowDetails_New
        {
            get { return ResourceManager.GetString("frmOIInboxShowDetails_New", resourceCulture); }
        }

        internal static string frmOITradeAllocation_btnAllocate
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_btnAllocate", resourceCulture); }
        }

        internal static string frmOITradeAllocation_btnCancel
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_btnCancel", resourceCulture); }
        }

        internal static string frmOITradeAllocation_btnOk
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_btnOk", resourceCulture); }
        }

        internal static string frmOITradeAllocation_btnRefresh
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_btnRefresh", resourceCulture); }
        }

        internal static string frmOITradeAllocation_btnShow
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_btnShow", resourceCulture); }
        }

        internal static string frmOITradeAllocation_lblAllocStatus
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_lblAllocStatus", resourceCulture); }
        }

        internal static string frmOITradeAllocation_lblOINoCliSec
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_lblOINoCliSec", resourceCulture); }
        }

        internal static string frmOITradeAllocation_lblSegment
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_lblSegment", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_ALLOCATED_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_ALLOCATED_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_ATP
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_ATP", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_CLI_ID
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_CLI_ID", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_EXCH_COL
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_EXCH_COL", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_OI_NO
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_OI_NO", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_ORD_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_ORD_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_REPORTED_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_REPORTED_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_SAVED_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_SAVED_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_SEC_ID
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_SEC_ID", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_SIDE
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_SIDE", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_STATUS
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_STATUS", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_SYMBOL
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_SYMBOL", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_TRANSIT_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_TRANSIT_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_TRD_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_TRD_QTY", resourceCulture); }
        }

        internal static string frmOITradeAllocation_OI_TRD_ALLOC_UNALLOC_QTY
        {
            get { return ResourceManager.GetString("frmOITradeAllocation_OI_TRD_ALLOC_UNALLOC_QTY", resourceCulture); }
        }

        internal static string frmOpenInterestLimits
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_btnClose
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_btnClose", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_btnShow
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_btnShow", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_gbAlertDetails
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_gbAlertDetails", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_gbLimitView
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_gbLimitView", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlert1
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlert1", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlert2
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlert2", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlert3
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlert3", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlertStatus
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlertStatus", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlertStatusDisabled
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlertStatusDisabled", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlertStatusEnabled
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlertStatusEnabled", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblAlertStatusNA
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblAlertStatusNA", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblExchange
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblExchange", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblLimit
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblLimit", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblLimitType
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblLimitType", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblPercentage
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblPercentage", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblQuantity
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblQuantity", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblUnderlying
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblUnderlying", resourceCulture); }
        }

        internal static string frmOpenInterestLimits_lblUtilized
        {
            get { return ResourceManager.GetString("frmOpenInterestLimits_lblUtilized", resourceCulture); }
        }

        internal static string frmOpenPositions_ATP
        {
            get { return ResourceManager.GetString("frmOpenPositions_ATP", resourceCulture); }
        }

        internal static string frmOpenPositions_AvgTradePrice
        {
            get { return ResourceManager.GetString("frmOpenPositions_AvgTradePrice", resourceCulture); }
        }

        internal static string frmOpenPositions_BookProfitLoss
        {
            get { return ResourceManager.GetString("frmOpenPositions_BookProfitLoss", resourceCulture); }
        }

        internal static string frmOpenPositions_BookType
        {
            get { return ResourceManager.GetString("frmOpenPositions_BookType", resourceCulture); }
        }

        internal static string frmOpenPositions_BuyQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_BuyQty", resourceCulture); }
        }

        internal static string frmOpenPositions_BuyTradedQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_BuyTradedQty", resourceCulture); }
        }

        internal static string frmOpenPositions_CMP
        {
            get { return ResourceManager.GetString("frmOpenPositions_CMP", resourceCulture); }
        }

        internal static string frmOpenPositions_Contract
        {
            get { return ResourceManager.GetString("frmOpenPositions_Contract", resourceCulture); }
        }

        internal static string frmOpenPositions_CTD
        {
            get { return ResourceManager.GetString("frmOpenPositions_CTD", resourceCulture); }
        }

        internal static string frmOpenPositions_Date
        {
            get { return ResourceManager.GetString("frmOpenPositions_Date", resourceCulture); }
        }

        internal static string frmOpenPositions_dbSquareOffDate
        {
            get { return ResourceManager.GetString("frmOpenPositions_dbSquareOffDate", resourceCulture); }
        }

        internal static string frmOpenPositions_Exch
        {
            get { return ResourceManager.GetString("frmOpenPositions_Exch", resourceCulture); }
        }

        internal static string frmOpenPositions_ExpiryDate
        {
            get { return ResourceManager.GetString("frmOpenPositions_ExpiryDate", resourceCulture); }
        }

        internal static string frmOpenPositions_Instrument
        {
            get { return ResourceManager.GetString("frmOpenPositions_Instrument", resourceCulture); }
        }

        internal static string frmOpenPositions_LimitPrice
        {
            get { return ResourceManager.GetString("frmOpenPositions_LimitPrice", resourceCulture); }
        }

        internal static string frmOpenPositions_LTP
        {
            get { return ResourceManager.GetString("frmOpenPositions_LTP", resourceCulture); }
        }

        internal static string frmOpenPositions_NetQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_NetQty", resourceCulture); }
        }

        internal static string frmOpenPositions_OptType
        {
            get { return ResourceManager.GetString("frmOpenPositions_OptType", resourceCulture); }
        }

        internal static string frmOpenPositions_OrderNumber
        {
            get { return ResourceManager.GetString("frmOpenPositions_OrderNumber", resourceCulture); }
        }

        internal static string frmOpenPositions_OrderQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_OrderQty", resourceCulture); }
        }

        internal static string frmOpenPositions_PendBuyOrdQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_PendBuyOrdQty", resourceCulture); }
        }

        internal static string frmOpenPositions_PendSellOrdQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_PendSellOrdQty", resourceCulture); }
        }

        internal static string frmOpenPositions_PLpercentage
        {
            get { return ResourceManager.GetString("frmOpenPositions_PLpercentage", resourceCulture); }
        }

        internal static string frmOpenPositions_Product
        {
            get { return ResourceManager.GetString("frmOpenPositions_Product", resourceCulture); }
        }

        internal static string frmOpenPositions_ProfitLoss
        {
            get { return ResourceManager.GetString("frmOpenPositions_ProfitLoss", resourceCulture); }
        }

        internal static string frmOpenPositions_RealisedPLpercentage
        {
            get { return ResourceManager.GetString("frmOpenPositions_RealisedPLpercentage", resourceCulture); }
        }

        internal static string frmOpenPositions_RealisedProfitLoss
        {
            get { return ResourceManager.GetString("frmOpenPositions_RealisedProfitLoss", resourceCulture); }
        }

        internal static string frmOpenPositions_SellQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_SellQty", resourceCulture); }
        }

        internal static string frmOpenPositions_SellTradedQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_SellTradedQty", resourceCulture); }
        }

        internal static string frmOpenPositions_Side
        {
            get { return ResourceManager.GetString("frmOpenPositions_Side", resourceCulture); }
        }

        internal static string frmOpenPositions_Status
        {
            get { return ResourceManager.GetString("frmOpenPositions_Status", resourceCulture); }
        }

        internal static string frmOpenPositions_StrikePrice
        {
            get { return ResourceManager.GetString("frmOpenPositions_StrikePrice", resourceCulture); }
        }

        internal static string frmOpenPositions_Symbol
        {
            get { return ResourceManager.GetString("frmOpenPositions_Symbol", resourceCulture); }
        }

        internal static string frmOpenPositions_TradedQty
        {
            get { return ResourceManager.GetString("frmOpenPositions_TradedQty", resourceCulture); }
        }

        internal static string frmOpenPositions_TriggerPrice
        {
            get { return ResourceManager.GetString("frmOpenPositions_TriggerPrice", resourceCulture); }
        }

        internal static string frmOptionCalculator_Asset
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Asset", resourceCulture); }
        }

        internal static string frmOptionCalculator_Delta
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Delta", resourceCulture); }
        }

        internal static string frmOptionCalculator_ExpDate
        {
            get { return ResourceManager.GetString("frmOptionCalculator_ExpDate", resourceCulture); }
        }

        internal static string frmOptionCalculator_Gamma
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Gamma", resourceCulture); }
        }

        internal static string frmOptionCalculator_ImpVol
        {
            get { return ResourceManager.GetString("frmOptionCalculator_ImpVol", resourceCulture); }
        }

        internal static string frmOptionCalculator_Interest
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Interest", resourceCulture); }
        }

        internal static string frmOptionCalculator_Option
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Option", resourceCulture); }
        }

        internal static string frmOptionCalculator_Premium
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Premium", resourceCulture); }
        }

        internal static string frmOptionCalculator_Rho
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Rho", resourceCulture); }
        }

        internal static string frmOptionCalculator_SpotPrice
        {
            get { return ResourceManager.GetString("frmOptionCalculator_SpotPrice", resourceCulture); }
        }

        internal static string frmOptionCalculator_StrikePrice
        {
            get { return ResourceManager.GetString("frmOptionCalculator_StrikePrice", resourceCulture); }
        }

        internal static string frmOptionCalculator_Symbol
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Symbol", resourceCulture); }
        }

        internal static string frmOptionCalculator_Theta
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Theta", resourceCulture); }
        }

        internal static string frmOptionCalculator_Vega
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Vega", resourceCulture); }
        }

        internal static string frmOptionCalculator_Volatality
        {
            get { return ResourceManager.GetString("frmOptionCalculator_Volatality", resourceCulture); }
        }

        internal static string frmOverdraft
        {
            get { return ResourceManager.GetString("frmOverdraft", resourceCulture); }
        }

        internal static string frmOverdraft_ClientId
        {
            get { return ResourceManager.GetString("frmOverdraft_ClientId", resourceCulture); }
        }

        internal static string frmOverdraft_ClientM2MAllocation
        {
            get { return ResourceManager.GetString("frmOverdraft_ClientM2MAllocation", resourceCulture); }
        }

        internal static string frmOverdraft_ClientMarginAllocation
        {
            get { return ResourceManager.GetString("frmOverdraft_ClientMarginAllocation", resourceCulture); }
        }

        internal static string frmOverdraft_DlrPctUtilized
        {
            get { return ResourceManager.GetString("frmOverdraft_DlrPctUtilized", resourceCulture); }
        }

        internal static string frmOverdraft_Exchange
        {
            get { return ResourceManager.GetString("frmOverdraft_Exchange", resourceCulture); }
        }

        internal static string frmOverdraft_Name
        {
            get { return ResourceManager.GetString("frmOverdraft_Name", resourceCulture); }
        }

        internal static string frmOverdraft_Segment
        {
            get { return ResourceManager.GetString("frmOverdraft_Segment", resourceCulture); }
        }

        internal static string frmPendingOrder_ExchOrderNo
        {
            get { return ResourceManager.GetString("frmPendingOrder_ExchOrderNo", resourceCulture); }
        }

        internal static string frmPendOrd_AccCode
        {
            get { return ResourceManager.GetString("frmPendOrd_AccCode", resourceCulture); }
        }

        internal static string frmPendOrd_AlgoStatus
        {
            get { return ResourceManager.GetString("frmPendOrd_AlgoStatus", resourceCulture); }
        }

        internal static string frmPendOrd_BookType
        {
            get { return ResourceManager.GetString("frmPendOrd_BookType", resourceCulture); }
        }

        internal static string frmPendOrd_Client
        {
            get { return ResourceManager.GetString("frmPendOrd_Client", resourceCulture); }
        }

        internal static string frmPendOrd_DiscQty
        {
            get { return ResourceManager.GetString("frmPendOrd_DiscQty", resourceCulture); }
        }

        internal static string frmPendOrd_Exch
        {
            get { return ResourceManager.GetString("frmPendOrd_Exch", resourceCulture); }
        }

        internal static string frmPendOrd_ExpDt
        {
            get { return ResourceManager.GetString("frmPendOrd_ExpDt", resourceCulture); }
        }

        internal static string frmPendOrd_GoodTillDate
        {
            get { return ResourceManager.GetString("frmPendOrd_GoodTillDate", resourceCulture); }
        }

        internal static string frmPendOrd_Inst
        {
            get { return ResourceManager.GetString("frmPendOrd_Inst", resourceCulture); }
        }

        internal static string frmPendOrd_MktFlg
        {
            get { return ResourceManager.GetString("frmPendOrd_MktFlg", resourceCulture); }
        }

        internal static string frmPendOrd_MultiFactor
        {
            get { return ResourceManager.GetString("frmPendOrd_MultiFactor", resourceCulture); }
        }

        internal static string frmPendOrd_OC
        {
            get { return ResourceManager.GetString("frmPendOrd_OC", resourceCulture); }
        }

        internal static string frmPendOrd_OINo
        {
            get { return ResourceManager.GetString("frmPendOrd_OINo", resourceCulture); }
        }

        internal static string frmPendOrd_Opt
        {
            get { return ResourceManager.GetString("frmPendOrd_Opt", resourceCulture); }
        }

        internal static string frmPendOrd_ORD_AT_ORDER_TYPE
        {
            get { return ResourceManager.GetString("frmPendOrd_ORD_AT_ORDER_TYPE", resourceCulture); }
        }

        internal static string frmPendOrd_ORD_BOOK_PROFIT
        {
            get { return ResourceManager.GetString("frmPendOrd_ORD_BOOK_PROFIT", resourceCulture); }
        }

        internal static string frmPendOrd_ORD_LEG2_PRICE
        {
            get { return ResourceManager.GetString("frmPendOrd_ORD_LEG2_PRICE", resourceCulture); }
        }
    }
}

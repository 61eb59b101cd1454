namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmAllSystemMessages_lblProCli {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblProCli", resourceCulture);
            }
        }
        
        internal static string frmAllSystemMessages_lblSegment {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblSegment", resourceCulture);
            }
        }
        
        internal static string frmAllSystemMessages_lblSymbol {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmAllSystemMessages_Messages {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_Messages", resourceCulture);
            }
        }
        
        internal static string frmAllSystemMessages_Status {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_Status", resourceCulture);
            }
        }
        
        internal static string frmAllSystemMessages_Time {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_Time", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BackOutBuySell {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BackOutBuySell", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BackOutOrdQty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BackOutOrdQty", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BackOutStdQty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BackOutStdQty", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BackOutTrdqty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BackOutTrdqty", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BasketType {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BasketType", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_btnBackOut {
            get {
                return ResourceManager.GetString("frmBasketBackOut_btnBackOut", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_btnCancel {
            get {
                return ResourceManager.GetString("frmBasketBackOut_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_btnShow {
            get {
                return ResourceManager.GetString("frmBasketBackOut_btnShow", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_BuySell {
            get {
                return ResourceManager.GetString("frmBasketBackOut_BuySell", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_Exch {
            get {
                return ResourceManager.GetString("frmBasketBackOut_Exch", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_ExpDate {
            get {
                return ResourceManager.GetString("frmBasketBackOut_ExpDate", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_Instr {
            get {
                return ResourceManager.GetString("frmBasketBackOut_Instr", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_lblBasketName {
            get {
                return ResourceManager.GetString("frmBasketBackOut_lblBasketName", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_lblBasketOrdNo {
            get {
                return ResourceManager.GetString("frmBasketBackOut_lblBasketOrdNo", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_lblBuySell {
            get {
                return ResourceManager.GetString("frmBasketBackOut_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_lblClientid {
            get {
                return ResourceManager.GetString("frmBasketBackOut_lblClientid", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_OptType {
            get {
                return ResourceManager.GetString("frmBasketBackOut_OptType", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_OrdPrice {
            get {
                return ResourceManager.GetString("frmBasketBackOut_OrdPrice", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_OrdQty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_OrdQty", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_OutStandingQty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_OutStandingQty", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_SecId {
            get {
                return ResourceManager.GetString("frmBasketBackOut_SecId", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_SerialNo {
            get {
                return ResourceManager.GetString("frmBasketBackOut_SerialNo", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_Settler {
            get {
                return ResourceManager.GetString("frmBasketBackOut_Settler", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_StrikePrice {
            get {
                return ResourceManager.GetString("frmBasketBackOut_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_Symbol {
            get {
                return ResourceManager.GetString("frmBasketBackOut_Symbol", resourceCulture);
            }
        }
        
        internal static string frmBasketBackOut_TrdQty {
            get {
                return ResourceManager.GetString("frmBasketBackOut_TrdQty", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_btnCancel {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_btnDetails {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_btnDetails", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_btnSend {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_btnSend", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblBasketName {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblBasketName", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblBuySell {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblClient {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblClient", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblCustId {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblCustId", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblErrorMsg {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblErrorMsg", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblExch {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblExch", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblPrice {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblPrice", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblPriceType {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblPriceType", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblProduct {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblProduct", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblQty {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblQty", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblQtyVal {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblQtyVal", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblSetType {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblSetType", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblType {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblType", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblVal {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblVal", resourceCulture);
            }
        }
        
        internal static string frmBasketOrdEntry_lblValue {
            get {
                return ResourceManager.GetString("frmBasketOrdEntry_lblValue", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_btnBackOut {
            get {
                return ResourceManager.GetString("frmBskBackOut_btnBackOut", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_btnCancel {
            get {
                return ResourceManager.GetString("frmBskBackOut_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_btnShow {
            get {
                return ResourceManager.GetString("frmBskBackOut_btnShow", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_Exch {
            get {
                return ResourceManager.GetString("frmBskBackOut_Exch", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblBackOutQtyDetails {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblBackOutQtyDetails", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblBasketName {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblBasketName", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblBasketOrdNo {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblBasketOrdNo", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblBskQtyDetails {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblBskQtyDetails", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblBuySell {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblClientid {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblClientid", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblExch {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblExch", resourceCulture);
            }
        }
        
        internal static string frmBskBackOut_lblsegment {
            get {
                return ResourceManager.GetString("frmBskBackOut_lblsegment", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_BSEQuantity {
            get {
                return ResourceManager.GetString("frmBulkAlgo_BSEQuantity", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_check {
            get {
                return ResourceManager.GetString("frmBulkAlgo_check", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_Exch {
            get {
                return ResourceManager.GetString("frmBulkAlgo_Exch", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_MaxQuantity {
            get {
                return ResourceManager.GetString("frmBulkAlgo_MaxQuantity", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_NSEQuantity {
            get {
                return ResourceManager.GetString("frmBulkAlgo_NSEQuantity", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_OIAvailableQty {
            get {
                return ResourceManager.GetString("frmBulkAlgo_OIAvailableQty", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_OINumber {
            get {
                return ResourceManager.GetString("frmBulkAlgo_OINumber", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_Price {
            get {
                return ResourceManager.GetString("frmBulkAlgo_Price", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_Remarks {
            get {
                return ResourceManager.GetString("frmBulkAlgo_Remarks", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgo_Tick {
            get {
                return ResourceManager.GetString("frmBulkAlgo_Tick", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_btnCancel {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_btnCreate {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_btnCreate", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_btnSend {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_btnSend", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkAll {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkAll", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkIcebergRandomnessFlag {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkIcebergRandomnessFlag", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkNonMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkPOVRandomness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkPOVRandomness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkRollOverTime {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkRollOverTime", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkTWAPRandomness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkTWAPRandomness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkVWAPQtyRandomness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkVWAPQtyRandomness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_chkVWAPTimeRandomness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_chkVWAPTimeRandomness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbIcebergNonMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbIcebergNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbPOVMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbPOVMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbTime {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbTime", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbTWAPMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbTWAPMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbTWAPNonMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbTWAPNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbVWAPMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbVWAPMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_gbVWAPNonMandatory {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_gbVWAPNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblAlgoOrderCreator {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblAlgoOrderCreator", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblBSE {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblBSE", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblEndTime {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblEndTime", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergMaxPerVolume {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergMaxPerVolume", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergMinDisclosedQty {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergMinDisclosedQty", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergMktProtPct {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergRefPriceLevel {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergRefPriceLevel", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergRefPriceType {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergRefPriceType", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergSliceInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblIcebergVolAtExch {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblIcebergVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblNSE {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblNSE", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVAggressiveness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVAggressiveness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVAgressivenessLevel {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVAgressivenessLevel", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVBulkTrdQtyToBeExcluded {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVBulkTrdQtyToBeExcluded", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVMaxOrderQty {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVMaxOrderQty", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVMktProtPct {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVSliceInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVTargetPerVolume {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVTargetPerVolume", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVTickSize {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVTickSize", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblPOVVolAtExch {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblPOVVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblRefPriceLevel {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblRefPriceLevel", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblStartTime {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblStartTime", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTargetVWAP {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTargetVWAP", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTargetVWAPPrice {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTargetVWAPPrice", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPMaxOrderQty", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPMaxPerVolume {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPMaxPerVolume", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPMktProtPct {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPRefPriceType {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPRefPriceType", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPTickSize {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPTickSize", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblTWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblTWAPVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPAggressiveness {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPAggressiveness", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPMaxOrderQty", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPRefPriceLevel {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPRefPriceLevel", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPSubSliceInterval {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPSubSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPTickSize {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPTickSize", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_lblVWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_lblVWAPVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmBulkAlgoOrderCreator_panel1 {
            get {
                return ResourceManager.GetString("frmBulkAlgoOrderCreator_panel1", resourceCulture);
            }
        }
        
        internal static string frmBulkAssign_btnActiveDealers {
            get {
                return ResourceManager.GetString("frmBulkAssign_btnActiveDealers", resourceCulture);
            }
        }
        
        internal static string frmBulkAssign_btnCancel {
            get {
                return ResourceManager.GetString("frmBulkAssign_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmBulkAssign_btnOk {
            get {
                return ResourceManager.GetString("frmBulkAssign_btnOk", resourceCulture);
            }
        }
        
        internal static string frmBulkAssign_btnRuleEngine {
            get {
                return ResourceManager.GetString("frmBulkAssign_btnRuleEngine", resourceCulture);
            }
        }
        
        internal static string frmBulkAssign_lblDealerID {
            get {
                return ResourceManager.GetString("frmBulkAssign_lblDealerID", resourceCulture);
            }
        }
        
        internal static string frmbulkCCC_SecId {
            get {
                return ResourceManager.GetString("frmbulkCCC_SecId", resourceCulture);
            }
        }
        
        internal static string frmBulkClienCode_CliDealerName {
            get {
                return ResourceManager.GetString("frmBulkClienCode_CliDealerName", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_BuySell {
            get {
                return ResourceManager.GetString("frmBulkClientCode_BuySell", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_CAClientType {
            get {
                return ResourceManager.GetString("frmBulkClientCode_CAClientType", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_Counter {
            get {
                return ResourceManager.GetString("frmBulkClientCode_Counter", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_CoverUnCover {
            get {
                return ResourceManager.GetString("frmBulkClientCode_CoverUnCover", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_EntityId {
            get {
                return ResourceManager.GetString("frmBulkClientCode_EntityId", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_ExchOrderNo {
            get {
                return ResourceManager.GetString("frmBulkClientCode_ExchOrderNo", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_OpenClose {
            get {
                return ResourceManager.GetString("frmBulkClientCode_OpenClose", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_OrdSettler {
            get {
                return ResourceManager.GetString("frmBulkClientCode_OrdSettler", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_Origin {
            get {
                return ResourceManager.GetString("frmBulkClientCode_Origin", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_ProductId {
            get {
                return ResourceManager.GetString("frmBulkClientCode_ProductId", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_TrdSerialNo {
            get {
                return ResourceManager.GetString("frmBulkClientCode_TrdSerialNo", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_TrdTradePrice {
            get {
                return ResourceManager.GetString("frmBulkClientCode_TrdTradePrice", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_TrdTradeQty {
            get {
                return ResourceManager.GetString("frmBulkClientCode_TrdTradeQty", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCode_TrdTradeTime {
            get {
                return ResourceManager.GetString("frmBulkClientCode_TrdTradeTime", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCodeCorr_TdrTradeQty {
            get {
                return ResourceManager.GetString("frmBulkClientCodeCorr_TdrTradeQty", resourceCulture);
            }
        }
        
        internal static string frmBulkClientCodeCorr_TrdTradeTime {
            get {
                return ResourceManager.GetString("frmBulkClientCodeCorr_TrdTradeTime", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_BookType {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_BookType", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_BuySell {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_BuySell", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_ClientId {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_ClientId", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_ClientName {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_ClientName", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_CounterBroker {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_CounterBroker", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_DiscQty {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_DiscQty", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Exch {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Exch", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_ExpDate {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_ExpDate", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Instr {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Instr", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_IntRefId {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_IntRefId", resourceCulture);
            }
        }
    }
}

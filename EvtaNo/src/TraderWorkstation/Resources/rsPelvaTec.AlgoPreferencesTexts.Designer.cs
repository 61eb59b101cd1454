namespace TraderWorkstation.Resources {
    using System;
    
    
    internal partial class rsPelvaTec {
        
        /// <summary>
        ///   Looks up a localized string similar to Algo Blotter.
        /// </summary>
        internal static string frmAlgoPreferences_gbAlgoBlotter {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_gbAlgoBlotter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string frmAlgoPreferences_gbGeneral {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_gbGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Roll Over Start &amp; End time.
        /// </summary>
        internal static string frmAlgoPreferences_gbRollOverTime {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_gbRollOverTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size Settings.
        /// </summary>
        internal static string frmAlgoPreferences_gbTickSize {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_gbTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OI Split.
        /// </summary>
        internal static string frmAlgoPreferences_lbIceberglOI {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lbIceberglOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Setting.
        /// </summary>
        internal static string frmAlgoPreferences_lblActionSetting {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblActionSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action Setting Type.
        /// </summary>
        internal static string frmAlgoPreferences_lblActionSettingType {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblActionSettingType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggression Mon Interval (sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblAggMonInterv {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblAggMonInterv", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggression Level.
        /// </summary>
        internal static string frmAlgoPreferences_lblAggressionLevel {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblAggressionLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggressiveness.
        /// </summary>
        internal static string frmAlgoPreferences_lblAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblAggressiveness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Process.
        /// </summary>
        internal static string frmAlgoPreferences_lblAlgoProcess {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblAlgoProcess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Auto Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblAutoAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblAutoAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE Qty Percentage.
        /// </summary>
        internal static string frmAlgoPreferences_lblBSEQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblBSEQtyPer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (Cash Arbitrage).
        /// </summary>
        internal static string frmAlgoPreferences_lblCAMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblCAMktProtPct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cap Value.
        /// </summary>
        internal static string frmAlgoPreferences_lblCapValue {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblCapValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Time.
        /// </summary>
        internal static string frmAlgoPreferences_lblEndTime {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch.
        /// </summary>
        internal static string frmAlgoPreferences_lblExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Factor of Leg2.
        /// </summary>
        internal static string frmAlgoPreferences_lblFactorOfLeg2 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblFactorOfLeg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Aggression Montoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Bulk Trade Qty Excluded.
        /// </summary>
        internal static string frmAlgoPreferences_lblicebergbulktradeqtyexcluded {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblicebergbulktradeqtyexcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Volume.
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergMaxPerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Disclosed Quantity.
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergMDQ {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergMDQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Increment Disclosed Quantity.
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergMIDQ {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergMIDQ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (Iceberg).
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergMktProtPct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Ref Price Type.
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergRefPriceType {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergRefPriceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume At Exch %.
        /// </summary>
        internal static string frmAlgoPreferences_lblIcebergVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblIcebergVolAtExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Modification.
        /// </summary>
        internal static string frmAlgoPreferences_lblMaxOrderMod {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblMaxOrderMod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Quantity.
        /// </summary>
        internal static string frmAlgoPreferences_lblMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Vol.
        /// </summary>
        internal static string frmAlgoPreferences_lblMaxPerVol {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblMaxPerVol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Price Diff From EBP/EAP.
        /// </summary>
        internal static string frmAlgoPreferences_lblMinTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblMinTargetPriceDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (ML).
        /// </summary>
        internal static string frmAlgoPreferences_lblMLPriceRangePct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblMLPriceRangePct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE Qty Percentage.
        /// </summary>
        internal static string frmAlgoPreferences_lblNSEQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblNSEQtyPer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Aggression Montoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggressiveness.
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVAggressiveness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Bulk Trade Qty Excluded.
        /// </summary>
        internal static string frmAlgoPreferences_lblpovbulktradeqtyexcluded {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblpovbulktradeqtyexcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (POV).
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVMktProtPct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target %.
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVTargetPerVol {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVTargetPerVol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Volume At Exch %.
        /// </summary>
        internal static string frmAlgoPreferences_lblPOVVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblPOVVolAtExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qty Cap(%).
        /// </summary>
        internal static string frmAlgoPreferences_lblQtyCap {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblQtyCap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Aggression Level.
        /// </summary>
        internal static string frmAlgoPreferences_lblROAggressionLevel {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROAggressionLevel", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Process.
        /// </summary>
        internal static string frmAlgoPreferences_lblROAlgoProcess {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROAlgoProcess", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Auto Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblROAutoAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROAutoAggressionMonitoringInterval", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Cap Value.
        /// </summary>
        internal static string frmAlgoPreferences_lblROCapValue {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROCapValue", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to End Time(HH:MM:SS).
        /// </summary>
        internal static string frmAlgoPreferences_lblROEndTime {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROEndTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Factor of Leg2.
        /// </summary>
        internal static string frmAlgoPreferences_lblROFactorOfLeg2 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROFactorOfLeg2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoPreferences_lblROMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROMaxOrderQty", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Target Price Diff From EBP/EAP.
        /// </summary>
        internal static string frmAlgoPreferences_lblROMinTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROMinTargetPriceDiff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (Cash Arbitrage).
        /// </summary>
        internal static string frmAlgoPreferences_lblROMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROMktProtPct", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Qty Cap.
        /// </summary>
        internal static string frmAlgoPreferences_lblROQtyCap {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROQtyCap", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Start Time(HH:MM:SS).
        /// </summary>
        internal static string frmAlgoPreferences_lblROStartTime {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROStartTime", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Target Diff Type.
        /// </summary>
        internal static string frmAlgoPreferences_lblROTargetDiffType {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROTargetDiffType", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Target Price Diff.
        /// </summary>
        internal static string frmAlgoPreferences_lblROTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROTargetPriceDiff", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Tick Size(Basis Point).
        /// </summary>
        internal static string frmAlgoPreferences_lblROTickSize {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblROTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoPreferences_lblSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        internal static string frmAlgoPreferences_lblStartTime {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoPreferences_lblSubSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblSubSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch Algo Strategy.
        /// </summary>
        internal static string frmAlgoPreferences_lblSwitchAlgoStrategy {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblSwitchAlgoStrategy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch Charges (%).
        /// </summary>
        internal static string frmAlgoPreferences_lblSwitchCharges {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblSwitchCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch Qty Cap.
        /// </summary>
        internal static string frmAlgoPreferences_lblSwitchQtyCap {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblSwitchQtyCap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Diff Type.
        /// </summary>
        internal static string frmAlgoPreferences_lblTargetDiffType {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTargetDiffType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Price Diff.
        /// </summary>
        internal static string frmAlgoPreferences_lblTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTargetPriceDiff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target VWAP Price.
        /// </summary>
        internal static string frmAlgoPreferences_lblTargetVWAP {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTargetVWAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threshold Qty Per(%).
        /// </summary>
        internal static string frmAlgoPreferences_lblThresholdQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblThresholdQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size(Basis Point).
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 0.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize0 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize0", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 1.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize1 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 2.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize2 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 3.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize3 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 4.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize4 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tick Size 5.
        /// </summary>
        internal static string frmAlgoPreferences_lblTickSize5 {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTickSize5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Aggression Montoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoPreferences_lblTWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggressiveness.
        /// </summary>
        internal static string frmAlgoPreferences_lblTWAPAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTWAPAggressiveness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Bulk Trade Qty Excluded.
        /// </summary>
        internal static string frmAlgoPreferences_lbltwapbulktradeqtyexcluded {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lbltwapbulktradeqtyexcluded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoPreferences_lblTWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTWAPMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Volume.
        /// </summary>
        internal static string frmAlgoPreferences_lblTwapMaxPerVol {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTwapMaxPerVol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (TWAP).
        /// </summary>
        internal static string frmAlgoPreferences_lblTWAPMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTWAPMktProtPct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Price Type.
        /// </summary>
        internal static string frmAlgoPreferences_lblTwapRefPriceType {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTwapRefPriceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoPreferences_lblTwapSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTwapSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume At Exch %.
        /// </summary>
        internal static string frmAlgoPreferences_lblTWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblTWAPVolAtExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Visible Cash Qty(%).
        /// </summary>
        internal static string frmAlgoPreferences_lblVisibleCashQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblVisibleCashQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoPreferences_lblVWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblVWAPMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Protection % (VWAP).
        /// </summary>
        internal static string frmAlgoPreferences_lblVWAPMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblVWAPMktProtPct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume At Exch %.
        /// </summary>
        internal static string frmAlgoPreferences_lblVWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_lblVWAPVolAtExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AlgoPreferences.
        /// </summary>
        internal static string frmAlgoPreferences_tbAlgoPreferences {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbAlgoPreferences", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cash Arb.
        /// </summary>
        internal static string frmAlgoPreferences_tbCashArb {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbCashArb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string frmAlgoPreferences_tbGeneral {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg.
        /// </summary>
        internal static string frmAlgoPreferences_tbIceberg {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbIceberg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV.
        /// </summary>
        internal static string frmAlgoPreferences_tbPOV {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbPOV", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Roll Over.
        /// </summary>
        internal static string frmAlgoPreferences_tbRollover {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbRollover", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch.
        /// </summary>
        internal static string frmAlgoPreferences_tbSwitch {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP.
        /// </summary>
        internal static string frmAlgoPreferences_tbTWAP {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbTWAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP.
        /// </summary>
        internal static string frmAlgoPreferences_tbVWAP {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_tbVWAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string frmAlgoSwitch_btnCancel {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        internal static string frmAlgoSwitch_btnCreate {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_btnCreate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send.
        /// </summary>
        internal static string frmAlgoSwitch_btnSend {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_btnSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Randomness.
        /// </summary>
        internal static string frmAlgoSwitch_chkIcebergRandomnessFlag {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkIcebergRandomnessFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non Mandatory.
        /// </summary>
        internal static string frmAlgoSwitch_chkNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkNonMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Randomness.
        /// </summary>
        internal static string frmAlgoSwitch_chkPOVRandomness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkPOVRandomness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string frmAlgoSwitch_chkTime {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Randomness.
        /// </summary>
        internal static string frmAlgoSwitch_chkTWAPRandomness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkTWAPRandomness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qty Randomness.
        /// </summary>
        internal static string frmAlgoSwitch_chkVWAPQtyRandomness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkVWAPQtyRandomness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Randomness.
        /// </summary>
        internal static string frmAlgoSwitch_chkVWAPTimeRandomness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_chkVWAPTimeRandomness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Mandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbIcebergMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbIcebergMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg NonMandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbIcebergNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbIcebergNonMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Mandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbPOVMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbPOVMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV NonMandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbPOVNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbPOVNonMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strategy.
        /// </summary>
        internal static string frmAlgoSwitch_gbStrategy {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbStrategy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Switch.
        /// </summary>
        internal static string frmAlgoSwitch_gbSwitch {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leg1.
        /// </summary>
        internal static string frmAlgoSwitch_gbSwitchLeg1 {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbSwitchLeg1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Leg2.
        /// </summary>
        internal static string frmAlgoSwitch_gbSwitchLeg2 {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbSwitchLeg2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string frmAlgoSwitch_gbTime {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Mandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbTWAPMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbTWAPMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP NonMandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbTWAPNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbTWAPNonMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Mandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbVWAPMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbVWAPMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP NonMandatory Algo Settings.
        /// </summary>
        internal static string frmAlgoSwitch_gbVWAPNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_gbVWAPNonMandatory", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Algo Switch.
        /// </summary>
        internal static string frmAlgoSwitch_lblAlgoSwitch {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblAlgoSwitch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Charges.
        /// </summary>
        internal static string frmAlgoSwitch_lblCharges {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblCharges", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End Time.
        /// </summary>
        internal static string frmAlgoSwitch_lblEndTime {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblEndTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Volume(%).
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergMaxPerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Min Ord Qty Per(%).
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergMinOrdQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergMinOrdQtyPer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Ref Pirce Level.
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergRefPriceLevel {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergRefPriceLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Ref Price Type.
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergRefPriceType {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergRefPriceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Iceberg Tick Size.
        /// </summary>
        internal static string frmAlgoSwitch_lblIcebergTickSize {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblIcebergTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggressiveness.
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVAggressiveness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Aggressiveness Level.
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVAgressivenessLevel {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVAgressivenessLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target%.
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVTargetPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVTargetPerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to POV Tick Size.
        /// </summary>
        internal static string frmAlgoSwitch_lblPOVTickSize {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblPOVTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qty Cap.
        /// </summary>
        internal static string frmAlgoSwitch_lblQtyCap {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblQtyCap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Pirce Level.
        /// </summary>
        internal static string frmAlgoSwitch_lblRefPriceLevel {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblRefPriceLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Time.
        /// </summary>
        internal static string frmAlgoSwitch_lblStartTime {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblStartTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strategy.
        /// </summary>
        internal static string frmAlgoSwitch_lblStrategy {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblStrategy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target VWAP.
        /// </summary>
        internal static string frmAlgoSwitch_lblTargetVWAP {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTargetVWAP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target VWAP Price.
        /// </summary>
        internal static string frmAlgoSwitch_lblTargetVWAPPrice {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTargetVWAPPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Order Qty.
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Volume(%).
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPMaxPerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Ref Price Type.
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPRefPriceType {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPRefPriceType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Slice Interval (ms).
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TWAP Tick Size.
        /// </summary>
        internal static string frmAlgoSwitch_lblTWAPTickSize {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblTWAPTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Aggression Monitoring Interval (Sec).
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aggressiveness.
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPAggressiveness", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Max Order Qty.
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPMaxOrderQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Per Volume(%).
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPMaxPerVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Ref Pirce Level.
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPRefPriceLevel {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPRefPriceLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Slice Interval (%).
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Sub Slice Interval (%).
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPSubSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPSubSliceInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VWAP Tick Size.
        /// </summary>
        internal static string frmAlgoSwitch_lblVWAPTickSize {
            get {
                return ResourceManager.GetString("frmAlgoSwitch_lblVWAPTickSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All System Messages.
        /// </summary>
        internal static string frmAllSystemMessages {
            get {
                return ResourceManager.GetString("frmAllSystemMessages", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clear.
        /// </summary>
        internal static string frmAllSystemMessages_btnClear {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_btnClear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show.
        /// </summary>
        internal static string frmAllSystemMessages_btnShow {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_btnShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Id.
        /// </summary>
        internal static string frmAllSystemMessages_lblClientId {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblClientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch.
        /// </summary>
        internal static string frmAllSystemMessages_lblExch {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exp Date.
        /// </summary>
        internal static string frmAllSystemMessages_lblExpDate {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblExpDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmAllSystemMessages_lblInstrument {
            get {
                return ResourceManager.GetString("frmAllSystemMessages_lblInstrument", resourceCulture);
            }
        }
    }
}

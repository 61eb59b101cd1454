/*
 * Sets up and fills the cash-arbitrage and rollover panels of the algo order form.
 * SubscribeEventHandlers attaches key filters to the entry boxes, and PopulateControls fills the
 * option lists. SetAlgoFormControls then either copies global preset values (create mode) or
 * unpacks the semicolon-separated parameter string lsParameter (modify mode) into the controls.
 * PopulateCurrentTime chooses default start and end times from the exchange-adjusted clock. Every
 * branch is picked by comparing MultiLegStrategyType, upper-cased, with "CASHARB" or "ROLLOVER".
 * PopulateControls must run before SetAlgoFormControls, because the latter sets SelectedIndex
 * values that only exist once the lists are filled.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage:System.Windows.Forms.Form
	{
		/// <summary>
		/// Attaches KeyPress filters: whole-number boxes (quantities, intervals, wait times) get
		/// KeyPressNumeric and fractional boxes get KeyPressDecimal. Since += adds a handler each
		/// time it runs, calling this twice would attach every filter twice.
		/// </summary>
		private void SubscribeEventHandlers()
		{
			//This function is declared to write all the subscription i.e. Keypress events, Value Changed events etc


			try
            {
                // Cash-arbitrage panel. Only the boxes listed here get a key filter in this
                // method; the price-difference, cap-value and action-setting boxes are not
                // subscribed here.
                this.txtTotalQty.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtMaxOrderQty.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Visible quantity, leg-2 factor and threshold quantity take decimals, unlike the
                // total and max order quantities above.
                this.txtVisibleCashQty.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtFactorofLeg2Per.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtThresholdQty.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);

                // The monitoring interval and wait time take digits only, while tick size and
                // market-protection percent take decimals.
                this.txtAutoAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtTickSize.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtWaitTime.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtMktProtPct.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);


                // The RO-prefixed boxes belong to the rollover panel and repeat the cash set, with
                // buy and sell quantity boxes split per leg.
                this.txtROTotalQtyBuy.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROTotalQtySell.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROMaxOrderQtyBuy.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROMaxOrderQtySell.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROFactorofLeg2Per.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);

                this.txtROAutoAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROTickSize.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);
                this.txtROWaitTime.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
                this.txtROMktProtPct.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressDecimal);




			} 
			
			catch (Exception ex)
			{
				// If one subscription throws, the handlers attached before it stay attached and
				// the rest are skipped; the error is only logged.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLog, "frmAlgoCashFutureArbitrage", "SubscribeEventHandlers", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Normal, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Static_Request);


			}



		}
		/// <summary>
		/// The position of each entry matters. SetAlgoFormControls selects entries by index, not by
		/// text, in modify mode, so reordering or inserting items here changes what stored values
		/// select.
		/// </summary>
		private void PopulateControls()
		{
			//This function is declared to  populate all the control fuuction and  it is called from Form load event

			try
            {


                // Index 0 is "Yield(BPS)" and index 1 is "Absolute". In modify mode an exact
                // "Yield(BPS)" picks 0 and any other text picks 1.
                this.cboTargetDiffType.Items.Add("Yield(BPS)");
                this.cboTargetDiffType.Items.Add("Absolute");
                this.cboTargetDiffType.SelectedIndex = 0;

                // Seven entries at indexes 0 to 6. Stored aggression values are 1-based and
                // reduced by one, so a stored 3 selects index 2, "BP-SS+1t", and a stored 7
                // selects "MKT".
                this.cboAggressionLevel.Items.Add("ATP");
                this.cboAggressionLevel.Items.Add("BP-SS");
                this.cboAggressionLevel.Items.Add("BP-SS+1t");
                this.cboAggressionLevel.Items.Add("LTP");
                this.cboAggressionLevel.Items.Add("BP-OS-1t");
                this.cboAggressionLevel.Items.Add("BP-OS");
                this.cboAggressionLevel.Items.Add("MKT");
                this.cboAggressionLevel.SelectedIndex = 0;

                // In modify mode a stored "True" selects "Parallel" (index 0), and any other text
                // selects "Sequential".
                this.cboAlgoProcess.Items.Add("Parallel");
                this.cboAlgoProcess.Items.Add("Sequential");
                this.cboAlgoProcess.SelectedIndex = 0;

                // A stored "Absolute" maps to index 0, and anything else maps to "Percentage" at
                // index 1.
                this.cboQtyCap.Items.Add("Absolute");
                this.cboQtyCap.Items.Add("Percentage");
                this.cboQtyCap.SelectedIndex = 0;


                // The rollover lists below use the same entries in the same order, so the same
                // index mapping applies to both panels.
                this.cboROTargetDiffType.Items.Add("Yield(BPS)");
                this.cboROTargetDiffType.Items.Add("Absolute");
                this.cboROTargetDiffType.SelectedIndex = 0;

                this.cboROAggressionLevel.Items.Add("ATP");
                this.cboROAggressionLevel.Items.Add("BP-SS");
                this.cboROAggressionLevel.Items.Add("BP-SS+1t");
                this.cboROAggressionLevel.Items.Add("LTP");
                this.cboROAggressionLevel.Items.Add("BP-OS-1t");
                this.cboROAggressionLevel.Items.Add("BP-OS");
                this.cboROAggressionLevel.Items.Add("MKT");
                this.cboROAggressionLevel.SelectedIndex = 0;

                this.cboROAlgoProcess.Items.Add("Parallel");
                this.cboROAlgoProcess.Items.Add("Sequential");
                this.cboROAlgoProcess.SelectedIndex = 0;

                this.cboROQtyCap.Items.Add("Absolute");
                this.cboROQtyCap.Items.Add("Percentage");
                this.cboROQtyCap.SelectedIndex = 0;

                // Index 2, "Percentage", is the only choice for which SetAlgoFormControls fills
                // txtActionSetting with a stored value.
                this.cboActionSetting.Items.Add("Reactive");
                this.cboActionSetting.Items.Add("Proactive");
                this.cboActionSetting.Items.Add("Percentage");
                this.cboActionSetting.SelectedIndex = 0;



			}		
			catch (Exception ex)
			{
				// A failure here leaves the lists partly filled, and later SelectedIndex
				// assignments on them may then throw.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLog, "frmAlgoCashFutureArbitrage", "PopulateControls", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Normal, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Static_Request);

			}
		}
		/// <summary>
		/// lbCreate true loads defaults from the gobjclsVariable presets for a new order; false
		/// unpacks lsParameter for an existing one. Only the panel matching MultiLegStrategyType is
		/// touched. Any other type leaves the controls unchanged.
		/// </summary>
		public void SetAlgoFormControls(bool lbCreate)
		{ //This function is used to get the values and Set the value on corresponding controls


			try
			{

                // Create mode. Preset values are written as text, and combo boxes receive their
                // preset through Text rather than SelectedIndex.
                if ((lbCreate))
				{
					//_________CASH ARBITRAGE__________________________

                    if (MultiLegStrategyType.ToUpper() == "CASHARB")
                    {

                        // The max order quantity is the preset multiplied by ldMktLotSize. For
                        // example, lot size 50 and preset 4 give "200". The other fields copy
                        // their preset unchanged.
                        txtMaxOrderQty.Text = Convert.ToString(ldMktLotSize * RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_maxorderqty);
                        txtThresholdQty.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_thresholdqty);
                        cboTargetDiffType.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdifftype);
                        txtTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_targetdiffprice);
                        txtMinTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_mintargetdiffprice);
                        cboAlgoProcess.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_algoprocess);
                        txtVisibleCashQty.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_visiblecashqty);
                        txtFactorofLeg2Per.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_fctoflot2per);
                        cboQtyCap.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_qtycap);
                        // Conversions.ToBoolean throws on text it cannot read as a boolean, which
                        // ends the method in the catch block with the later fields unset.
                        chkStrictPriceDiff.Checked = Conversions.ToBoolean(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_strictpricediff);
                        cboAggressionLevel.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_agglevel_value);
                        txtAutoAggressionMonitoringInterval.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_aggmonitorinterval);

                        txtWaitTime.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_waittime);
                        txtTickSize.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_tick);
                        txtMktProtPct.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ca_mktprotpct);

                        // The total quantity box gets focus because it is not prefilled, unlike
                        // the fields above.
                        txtTotalQty.Focus();

                    }
                    else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                    {
                        // Each rollover leg uses its own lot size with the same preset multiplier.
                        // For example, buy lot 25 and sell lot 50 with preset 2 give 50 and 100.
                        txtROMaxOrderQtyBuy.Text = Convert.ToString(ldMktLotSizeBuy * RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_maxorderqty);
                        txtROMaxOrderQtySell.Text = Convert.ToString(ldMktLotSizeSell * RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_maxorderqty);
                        cboROTargetDiffType.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdifftype);
                        // For a long roll the two presets are swapped: the target preset goes into
                        // the min box and the min preset into the target box.
                        if ((RO_LongRoll == true))
                        {
                            txtROMinTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdiffprice);
                            txtROTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_mintargetdiffprice);
                        }
                        else
                        {
                            txtROTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_targetdiffprice);
                            txtROMinTargetPriceDiff.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_mintargetdiffprice);
                        }
                        cboROAlgoProcess.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_algoprocess);
                        cboROQtyCap.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_qtycap);
                        txtROCapValue.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_capvalue);
                        chkROStrictPriceDiff.Checked = Conversions.ToBoolean(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_strictpricediff);
                        cboActionSetting.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsettingtype);
                        cboROAggressionLevel.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_agglevel_value);
                        txtROFactorofLeg2Per.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_fctoflot2per);
                        txtROAutoAggressionMonitoringInterval.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_aggmonitorinterval);
                        // Reading SelectedIndex here reflects the Text just assigned. For any
                        // choice other than "Percentage", the box ends up empty and disabled. For
                        // "Percentage" the preset is loaded and the Enabled state is left as it
                        // was.
                        if (cboActionSetting.SelectedIndex != 2)
                        {
                            txtActionSetting.Enabled = true;
                            txtActionSetting.Text = "";
                            txtActionSetting.Enabled = false;
                        }
                        else
                        {
                            txtActionSetting.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_actionsetting);
                        }

                        txtROWaitTime.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_waittime);
                        txtROTickSize.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_tick);
                        txtROMktProtPct.Text = Convert.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.pro_algopre_ro_mktprotpct);


                        // Focus goes to the buy total quantity, which is not prefilled in this
                        // branch.
                        txtROTotalQtyBuy.Focus();


                    }

				}
				else
				{
                    // Modify mode. The current exchange time is local time plus ExchOffset seconds
                    // from ExchUserDetail[1], formatted on a 12-hour clock such as "02:05:09 PM".
                    // It is used only for the start-time checks at the end of each branch.
                    DateTime CurrTime = Microsoft.VisualBasic.DateAndTime.DateAdd(Microsoft.VisualBasic.DateInterval.Second, RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].ExchOffset, DateTime.Now);
                    string sCurrTime = Conversions.ToString(CurrTime.ToString("hh:mm:ss tt"));

                    if (MultiLegStrategyType.ToUpper() == "CASHARB")
                    {

                        string[] arr;
                        string[] values;

                        // Each ';' field is read as name:value, and only values[1] is used.
                        // Split(':') cuts at every colon, so a value that contains a colon keeps
                        // only the part before it. Field positions are fixed; a field missing at
                        // any index throws IndexOutOfRangeException, which is logged and leaves
                        // later controls unset.
                        arr = lsParameter.Split(';');


                        string sStartTime = "";
                        string sEndTime = "";

                        // The start time is assembled from fields 7, 8 and 9 through AlgoTime: the
                        // first call passes 0 with an empty string, and the next two pass 1 with
                        // the text built so far. Fields 10 to 12 build the end time the same way.
                        values = arr[7].Split(':');

                        sStartTime = AlgoTime(0, sStartTime, values[1]);

                        values = arr[8].Split(':');

                        sStartTime = AlgoTime(1, sStartTime, values[1]);

                        values = arr[9].Split(':');

                        sStartTime = AlgoTime(1, sStartTime, values[1]);

                        values = arr[10].Split(':');

                        sEndTime = AlgoTime(0, sEndTime, values[1]);

                        values = arr[11].Split(':');

                        sEndTime = AlgoTime(1, sEndTime, values[1]);

                        values = arr[12].Split(':');

                        sEndTime = AlgoTime(1, sEndTime, values[1]);

                        this.dtStartTime.Text = sStartTime;
                        this.dtEndTime.Text = sEndTime;


                        values = arr[5].Split(':');

                        // CompareString with false compares case-sensitively, so "yield(bps)"
                        // would select "Absolute".
                        if (Operators.CompareString(values[1], "Yield(BPS)", false) == 0)
                        {
                            this.cboTargetDiffType.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboTargetDiffType.SelectedIndex = 1;
                        }


                        values = arr[17].Split(':');

                        if (Operators.CompareString(values[1], "Absolute", false) == 0)
                        {
                            this.cboQtyCap.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboQtyCap.SelectedIndex = 1;
                        }

                        values = arr[22].Split(':');


                        // Field 22 holds "True" or other text, not the list text. "True" maps to
                        // "Parallel" and everything else to "Sequential".
                        if (Operators.CompareString(values[1], "True", false) == 0)
                        {
                            this.cboAlgoProcess.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboAlgoProcess.SelectedIndex = 1;
                        }


                        values = arr[21].Split(':');


                        // Text assigned from code does not raise KeyPress, so stored values bypass
                        // the numeric and decimal filters.
                        this.txtFactorofLeg2Per.Text = values[1];

                        values = arr[19].Split(':');



                        if (Operators.CompareString(values[1], "True", false) == 0)
                        {
                            this.chkStrictPriceDiff.Checked = true;
                        }
                        else
                        {
                            this.chkStrictPriceDiff.Checked = false;
                        }

                        // txtCapValue is filled only in modify mode; the create branch above does
                        // not set it.
                        values = arr[18].Split(':');

                        txtCapValue.Text = values[1];

                        values = arr[14].Split(':');

                        this.txtMaxOrderQty.Text = values[1];

                        values = arr[6].Split(':');

                        this.txtTargetPriceDiff.Text = values[1];


                        values = arr[24].Split(':');

                        this.txtAutoAggressionMonitoringInterval.Text = values[1];

                        values = arr[25].Split(':');

                        // Field 25 is 1-based. Convert.ToInt16 throws on non-numeric text. "0"
                        // gives -1, which clears the selection, and values above 7 give an
                        // out-of-range index that throws.
                        this.cboAggressionLevel.SelectedIndex = Convert.ToInt16(values[1]) - 1;

                        values = arr[26].Split(':');

                        this.txtTickSize.Text = Convert.ToString(values[1]);


                        values = arr[27].Split(':');

                        this.txtMinTargetPriceDiff.Text = values[1];


                        values = arr[28].Split(':');

                        this.txtVisibleCashQty.Text = values[1];


                        values = arr[29].Split(':');

                        this.txtWaitTime.Text = values[1];


                        values = arr[30].Split(':');

                        this.txtThresholdQty.Text = values[1];


                        values = arr[31].Split(':');

                        this.txtMktProtPct.Text = values[1];

                        // Both times are parsed without a date, so TryParse gives today for each.
                        // DateDiff returns start minus now in seconds. For example, start 09:30:00
                        // and now 10:00:00 give -1800, so a start already in the past locks the
                        // time checkbox and the start picker. If a parse fails, its value is
                        // DateTime.MinValue.
                        DateTime TimeStart;
                        DateTime TimeEnd;
                        DateTime.TryParse(Conversions.ToString(this.dtStartTime.Value.ToString("HH:mm:ss")), out TimeStart);
                        DateTime.TryParse(sCurrTime, out TimeEnd);
                        if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, TimeEnd, TimeStart, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) < 0)
                        {
                            this.chkTime.Enabled = false;
                            this.dtStartTime.Enabled = false;
                        }

                    }
                    else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                    {
                        string[] arr;
                        string[] values;

                        // The rollover string uses its own field layout: time parts at 5 to 10,
                        // and settings at indexes 3, 4, 12 to 16, 18, 22, 23, 25, 27 to 31, 36 and
                        // 38.
                        arr = lsParameter.Split(';');

                        string sStartTime = "";
                        string sEndTime = "";

                        values = arr[5].Split(':');

                        sStartTime = AlgoTime(0, sStartTime, values[1]);

                        values = arr[6].Split(':');

                        sStartTime = AlgoTime(1, sStartTime, values[1]);

                        values = arr[7].Split(':');

                        sStartTime = AlgoTime(1, sStartTime, values[1]);

                        values = arr[8].Split(':');

                        sEndTime = AlgoTime(0, sEndTime, values[1]);

                        values = arr[9].Split(':');

                        sEndTime = AlgoTime(1, sEndTime, values[1]);

                        values = arr[10].Split(':');

                        sEndTime = AlgoTime(1, sEndTime, values[1]);

                        this.dtRollOverStartTime.Text = sStartTime;
                        this.dtRollOverEndTime.Text = sEndTime;



                        // Field 3 is the target-difference type, mapped exactly as in the cash
                        // branch.
                        values = arr[3].Split(':');

                        if (Operators.CompareString(values[1], "Yield(BPS)", false) == 0)
                        {
                            this.cboROTargetDiffType.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboROTargetDiffType.SelectedIndex = 1;
                        }


                        values = arr[12].Split(':');

                        if (Operators.CompareString(values[1], "Absolute", false) == 0)
                        {
                            this.cboROQtyCap.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboROQtyCap.SelectedIndex = 1;
                        }

                        values = arr[25].Split(':');


                        if (Operators.CompareString(values[1], "True", false) == 0)
                        {
                            this.cboROAlgoProcess.SelectedIndex = 0;
                        }
                        else
                        {
                            this.cboROAlgoProcess.SelectedIndex = 1;
                        }

                        values = arr[13].Split(':');


                        // The first two values are matched exactly; any other text, including an
                        // empty one, selects "Percentage".
                        if (Operators.CompareString(values[1], "Reactive", false) == 0)
                        {
                            this.cboActionSetting.SelectedIndex = 0;
                        }
                        else if (Operators.CompareString(values[1], "Proactive", false) == 0)
                        {
                            this.cboActionSetting.SelectedIndex = 1;
                        }
                        else
                        {
                            this.cboActionSetting.SelectedIndex = 2;
                        }

                        values = arr[22].Split(':');


                        this.txtROCapValue.Text = values[1];


                        // For a long roll, field 15 goes to the sell box and field 16 to the buy
                        // box; otherwise field 15 is buy and field 16 is sell.
                        if ((RO_LongRoll == true))
                        {
                            values = arr[15].Split(':');

                            this.txtROMaxOrderQtySell.Text = values[1];


                            values = arr[16].Split(':');

                            this.txtROMaxOrderQtyBuy.Text = values[1];
                        }
                        else
                        {
                            values = arr[15].Split(':');

                            this.txtROMaxOrderQtyBuy.Text = values[1];


                            values = arr[16].Split(':');

                            this.txtROMaxOrderQtySell.Text = values[1];

                        }

                        values = arr[23].Split(':');

                        if (Operators.CompareString(values[1], "True", false) == 0)
                        {
                            this.chkROStrictPriceDiff.Checked = true;
                        }
                        else
                        {
                            this.chkROStrictPriceDiff.Checked = false;
                        }


                        // For a long roll, the stored min target difference is shown negated. For
                        // example, "-2.5" is displayed as 2.5.
                        values = arr[27].Split(':');

                        if ((RO_LongRoll == true))
                        {

                            this.txtROMinTargetPriceDiff.Text = Conversions.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(values[1]) * -1);
                        }
                        else
                        {
                            this.txtROMinTargetPriceDiff.Text = values[1];
                        }

                        values = arr[28].Split(':');

                        this.txtROAutoAggressionMonitoringInterval.Text = values[1];

                        values = arr[29].Split(':');

                        this.cboROAggressionLevel.SelectedIndex = Convert.ToInt16(values[1]) - 1;

                        values = arr[30].Split(':');

                        this.txtROTickSize.Text = Convert.ToString(values[1]);


                        values = arr[31].Split(':');

                        this.txtROFactorofLeg2Per.Text = values[1];


                        // Field 18 sets the checkbox here, and the time check at the end may then
                        // disable it while keeping its checked state.
                        values = arr[18].Split(':');


                        if (Operators.CompareString(values[1], "True", false) == 0)
                        {
                            this.chkRollOverTime.Checked = true;
                        }
                        else
                        {
                            this.chkRollOverTime.Checked = false;
                        }

                        // Field 4, the target difference, is negated for a long roll in the same
                        // way as field 27.
                        values = arr[4].Split(':');

                        if ((RO_LongRoll == true))
                        {
                            this.txtROTargetPriceDiff.Text = Conversions.ToString(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConvertToDouble(values[1]) * -1);
                        }
                        else
                        {
                            this.txtROTargetPriceDiff.Text = values[1];
                        }

                        // This runs after field 13 has set the action type. Only "Percentage"
                        // loads field 14 and enables the box. Otherwise the box is disabled and
                        // keeps whatever text it had.
                        if (cboActionSetting.SelectedIndex == 2)
                        {
                            values = arr[14].Split(':');

                            this.txtActionSetting.Text = values[1];
                            this.txtActionSetting.Enabled = true;


                        }
                        else
                        {
                            this.txtActionSetting.Enabled = false;

                        }

                        values = arr[36].Split(':');

                        this.txtROWaitTime.Text = Convert.ToString(values[1]);

                        values = arr[38].Split(':');

                        this.txtROMktProtPct.Text = values[1];

                        // Same past-start check as the cash branch, applied to the rollover picker
                        // and checkbox.
                        DateTime TimeStart;
                        DateTime TimeEnd;
                        DateTime.TryParse(Conversions.ToString(this.dtRollOverStartTime.Value.ToString("HH:mm:ss")), out TimeStart);
                        DateTime.TryParse(sCurrTime, out TimeEnd);
                        if (Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, TimeEnd, TimeStart, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1) < 0)
                        {
                            this.chkRollOverTime.Enabled = false;
                            this.dtRollOverStartTime.Enabled = false;
                        }
                    }

				}

			}
			

			catch (Exception ex)
			{
				// Any parse, index or conversion error stops the load partway, and the controls
				// already written keep their new values.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLog, "frmAlgoCashFutureArbitrage", "SetAlgoFormControls", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Normal, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Static_Request);

			}
		}
		/// <summary>
		/// Picks default start and end pickers for the given strategy. A stored start is used
		/// unless the current exchange time is later; with no stored start, 09:15:00 is the
		/// baseline. A stored end time is used as is, otherwise a per-segment global value. Types
		/// other than CASHARB and ROLLOVER set nothing.
		/// </summary>
		private void PopulateCurrentTime(string AlgoStrategies)
		{ //This function is used to initialise the time on time control as per the time zone

			try
			{
                DateTime CurrTimeRoll;

                string sCurrTimeRolloverNSE;
                string sStartTime;
                string sEndtTime;
                string sCurrTime;

                CurrTimeRoll = DateTime.Now;

                //----Get Formated Time for by using Exchange Offset
                sCurrTimeRolloverNSE = CurrTimeRoll.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].ExchOffset).TimeOfDay.ToString();
                // TimeOfDay drops the date, so an offset that crosses midnight wraps around. Its
                // ToString gives 24-hour text with fractional seconds, such as "14:05:09.1234567".
                sCurrTime = CurrTimeRoll.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].ExchOffset).TimeOfDay.ToString();

                // An empty string from GetStartTime or GetEndTime is treated below as no stored
                // time.
                sStartTime = RaldeVia.MiraVex.clsBALCommon.gobjclsAlgo.GetStartTime(AlgoStrategies);
                sEndtTime = RaldeVia.MiraVex.clsBALCommon.gobjclsAlgo.GetEndTime(AlgoStrategies);
                string sCurrtime = "";


                // CASHARB uses the time built with ExchUserDetail[0] and ROLLOVER the one built
                // with ExchUserDetail[1]. For any other type sCurrtime stays empty.
                if (MultiLegStrategyType.ToUpper() == "CASHARB")
                {
                    sCurrtime = sCurrTimeRolloverNSE;
                }
                else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                {
                    sCurrtime = sCurrTime;
                }

                // With no stored start, the later of 09:15:00 and now is shown. For example, now
                // at 10:00:30 gives 2430 seconds, so the current time is used; now at 09:00:00
                // gives -900, so 09:15:00 is used.
                if (sStartTime == "")
                {
                    DateTime t1;
                    DateTime t2;
                    TimeSpan ts;
                    DateTime.TryParse("09:15:00", out t1);
                    DateTime.TryParse(sCurrtime, out t2);
                    ts = t2 - t1;

                    int x1;
                    int y;

                    // Only hours, minutes and seconds are summed, so milliseconds are dropped:
                    // 09:15:00.5 sums to 0 and still selects 09:15:00.
                    x1 = ts.Hours * 3600;

                    y = ts.Minutes * 60;

                    if (ts.Seconds + x1 + y > 0)
                    {
                        if (MultiLegStrategyType.ToUpper() == "CASHARB")
                        {
                            // Format "T" is the current culture's long time pattern.
                            this.dtStartTime.Text = Convert.ToDateTime(sCurrtime).ToString("T");
                        }
                        else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                        {
                            this.dtRollOverStartTime.Text = Convert.ToDateTime(sCurrtime).ToString("T");
                        }
                    }
                    else
                    {
                        if (MultiLegStrategyType.ToUpper() == "CASHARB")
                        {
                            this.dtStartTime.Text = "09:15:00";
                        }
                        else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                        {
                            this.dtRollOverStartTime.Text = "09:15:00";
                        }

                    }

                }
                else
                {

					// With a stored start, the same comparison is made against that time. For
					// example, stored 09:30:00 and now 09:20:00 give -600, so the stored time
					// stays; at 09:45:00 the current time replaces it.
					DateTime t1;
                    DateTime t2;
                    TimeSpan ts;
                    DateTime.TryParse(sStartTime, out t1);
                    DateTime.TryParse(sCurrtime, out t2);
                    ts = t2 - t1;

					int x;
                    int y;
                    x = ts.Hours * 3600;

                    y = ts.Minutes * 60;
                    if (ts.Seconds + x + y > 0 || sStartTime == "")
                    {
                        if (MultiLegStrategyType.ToUpper() == "CASHARB")
                        {
                            this.dtStartTime.Text = Convert.ToDateTime(sCurrtime).ToString("T");
                        }
                        else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                        {
                            this.dtRollOverStartTime.Text = Convert.ToDateTime(sCurrtime).ToString("T");
                        }

                    }
                    else
                    {
                        if (MultiLegStrategyType.ToUpper() == "CASHARB")
                        {
                            this.dtStartTime.Text = sStartTime.ToString();
                        }
                        else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                        {
                            this.dtRollOverStartTime.Text = sStartTime.ToString();
                        }

                    }

                }

                // The end time is never compared with the current time. An empty stored value
                // falls back to UserSliceTimeNSEeq for cash arbitrage or UserSliceTimeNSEdrv for
                // rollover.
                if (sEndtTime == "")
                {
                    if (MultiLegStrategyType.ToUpper() == "CASHARB")
                    {
                        this.dtEndTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq.ToString();
                    }
                    else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                    {
                        this.dtRollOverEndTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv.ToString();
                    }

                }
                else
                {
                    if (MultiLegStrategyType.ToUpper() == "CASHARB")
                    {
                        this.dtEndTime.Text = sEndtTime.ToString();
                    }
                    else if (MultiLegStrategyType.ToUpper() == "ROLLOVER")
                    {
                        this.dtRollOverEndTime.Text = sEndtTime.ToString();
                    }
                }

			}
			catch (Exception ex)
			{
				// Errors are logged only. The pickers keep whatever was set before the failure.
				RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.ErrorLog, "frmAlgoCashFutureArbitrage", "PopulateCurrentTime", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Normal, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Blue, "", RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Static_Request);

			}

		}
	}
}

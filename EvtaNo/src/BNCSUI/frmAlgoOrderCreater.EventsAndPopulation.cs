/*
 * Event wiring, rejection handling and control set-up for the algo order form.
 * SubscribeEventHandlers attaches key-press filters to the quantity, price, percentage and
 * interval text boxes, and SubscribeEvents hooks two socket-layer rejection events. Each rejection
 * handler moves onto the UI thread, decodes the byte payload into an ALGO_ORD_ENTRY_RESP, shows
 * and broadcasts the reason, and re-enables the form. The internal-reject handler also resets
 * request flags in clsVariables that other parts of the program share. The Populate methods fill
 * the combo boxes with fixed choices and defaults, build the exchange list from security
 * validation, and seed the start and end times. EnableDisableControls then shows the mandatory
 * group for one strategy.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using Microsoft.VisualBasic;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Drawing.Drawing2D;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;


namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        #region "Class instance varaible"

        #endregion

        #region "Subscription related methods"

        /// <summary>
        /// Whole-number fields (quantities, intervals, randomness, bulk-trade quantities) get the
        /// KeyPressNumeric filter. Percentage, price and tick-size fields get KeyPressDecimal. Each
        /// call adds handlers with +=, so calling this method twice attaches every filter twice.
        /// </summary>
        private void SubscribeEventHandlers()
        {
            txtNSEQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtBSEQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);

            txtNSEQtyPer.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtBSEQtyPer.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);

            txtTotalQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtLimitPrice.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);

            txtPOVTargetPerVolume.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtPOVSliceInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtPOVMaxOrderQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtPOVAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtPOVRandomness.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtPOVBulkTrdQtyToBeExcluded.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtPOVMktProtPct.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);

            txtTWAPMaxPerVolume.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtTWAPSliceInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtTWAPAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtTWAPMaxOrderQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtTWAPRandomness.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtTWAPMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtTWAPTickSize.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtTWAPBulkTrdQtyToBeExcluded.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtTWAPMktProtPct.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);

            txtIcebergAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtICEBERGBulkTrdQtyToBeExcluded.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtIcebergMaxOrderQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtIcebergMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtIcebergMaxPerVolume.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtIcebergMinDisclosedQty.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtIcebergMinDisclosedQtyPer.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtIcebergSliceInterval.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtIcebergTicksize.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
            txtICEBERGBulkTrdQtyToBeExcluded.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressNumeric);
            txtIcebergMktProtPct.KeyPress += new KeyPressEventHandler(clsMain.gobjclsFunction.KeyPressDecimal);
        }
        /// <summary>
        /// The socket layer raises these events with the raw byte payload. The handlers below check
        /// InvokeRequired because the events can arrive off the UI thread.
        /// </summary>
        private void SubscribeEvents()
        {
            mobjSocketLayer.TC_INT_ALGO_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
            mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received);
        }
       
        #endregion

        #region "Algo Rejection"

        /// <summary>
        /// Handles Rejection response for Send Order 
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_ALGO_REJECT_Received(byte[] data)
        {
            InteractiveStructure.ALGO_ORD_ENTRY_RESP objTcIntAlgoRejectResData = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();

            if (this.InvokeRequired)
            {
                // Invoke blocks until the same method has run on the UI thread with the same
                // bytes. The return stops this thread's call from touching controls.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_REJECT_Received), data);
                return;
            }
            else
            {
                Int16 sErrorCode = 0;
                string strRejType = string.Empty;

                // The payload is mapped onto the response structure, and Twiddle is called on it
                // before any field such as MsgCode is read.
                objTcIntAlgoRejectResData = StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                objTcIntAlgoRejectResData.Twiddle();
                sErrorCode = objTcIntAlgoRejectResData.RespHeader.MsgCode;

                // Only -8086 and -8087 get a label. For any other message code strRejType stays
                // empty, and the text then begins with ",Reason for Rejection".
                if (sErrorCode == -8086)
                {
                    strRejType = "Algo Rejection";
                }
                else if (sErrorCode == -8087)
                {
                    strRejType = "Algo Modification Rejection";
                }

                // The on-form label puts the reason on a new line. The system message sent next
                // carries the same reason on one line.
                lblErrorMsg.Text = strRejType + ",Reason for Rejection : " + Environment.NewLine + clsBALCommon.gobjclsFunction.getString(objTcIntAlgoRejectResData.ErrorMessage);
                clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(strRejType + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(objTcIntAlgoRejectResData.ErrorMessage));
              
                // Controls are re-enabled before any unload, so they stay usable when the form is
                // not loaded for FIX algo.
                EnableFormControls();
                if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo)
                {
                    UnloadForm();
                }
                return;
            }
        }
        /// <summary>
        /// Sets the exchange, order-type and limit-price inputs, all mandatory and non-mandatory
        /// strategy groups, the exchange, non-mandatory and roll-over groups, both buttons and the
        /// form itself to enabled. Both rejection handlers call it so the user can edit the inputs
        /// again.
        /// </summary>
        public void EnableFormControls()
        {
            cboExchange.Enabled = true;
            cboOrderType.Enabled = true;
            txtLimitPrice.Enabled = true;

            gbPOVMandatory.Enabled = true;
            gbVWAPMandatory.Enabled = true;
            gbTWAPMandatory.Enabled = true;
            gbIcebergMandatory.Enabled = true;

            gbPOVNonMandatory.Enabled = true;
            gbVWAPNonMandatory.Enabled = true;
            gbTWAPNonMandatory.Enabled = true;
            gbIcebergNonMandatory.Enabled = true;

            gbExchangeAll.Enabled = true;
            chkNonMandatory.Enabled = true;
            gbRollOverTime.Enabled = true;
            btnCreate.Enabled = true;
            btnCancel.Enabled = true;
            this.Enabled = true;
        }
        /// <summary>
        /// Handles Rejection response for Send internal Orders
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received(byte[] data)
        {
            // Handles the rejection of an internal (child) order. Unlike the handler above, it
            // also logs the rejection, sets the shared rejection flag, updates the blotter and
            // clears the request flags.
            InteractiveStructure.ALGO_ORD_ENTRY_RESP objTcIntAlgoInternalRejectResData = new InteractiveStructure.ALGO_ORD_ENTRY_RESP();

            if (this.InvokeRequired)
            {
                // Same UI-thread hand-off as the plain rejection handler: the call re-enters here
                // on the UI thread with the same bytes.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received), data);
                return;
            }
            else
            {
                Int16 sErrorCode = 0;
                string strRejType = string.Empty;

                objTcIntAlgoInternalRejectResData = StructureFactory<InteractiveStructure.ALGO_ORD_ENTRY_RESP>.GetStructure(data);
                objTcIntAlgoInternalRejectResData.Twiddle();


                // The log entry is the parent number, a comma, the child number, then " Reason - "
                // and the decoded error text. For example, parent 1001 and child 5 give "1001,5
                // Reason - ...".
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.STRATEGY, clsConstantsEnums.EnumAlgoMessageType.ORDER_REJECTION, objTcIntAlgoInternalRejectResData.SubAlgoOrdEntry.fIntOINum.ToString() + "," + objTcIntAlgoInternalRejectResData.SubAlgoOrdEntry.fChildOIBNum.ToString() + " Reason - " + clsBALCommon.gobjclsFunction.getString(objTcIntAlgoInternalRejectResData.ErrorMessage));
                
                sErrorCode = objTcIntAlgoInternalRejectResData.RespHeader.MsgCode;
                // Sets the shared rejection flag in clsVariables before the UI is touched.
                clsVariables.RejReceive = true;

                if (sErrorCode == -8086)
                {
                    strRejType = "Algo Rejection";
                }
                else if (sErrorCode == -8087)
                {
                    strRejType = "Algo Modification Rejection";
                }

                // Unlike the plain rejection handler, this label shows the reason on the same line
                // as the rejection type.
                lblErrorMsg.Text = strRejType + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(objTcIntAlgoInternalRejectResData.ErrorMessage);
                clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage(strRejType + ",Reason for Rejection: " + clsBALCommon.gobjclsFunction.getString(objTcIntAlgoInternalRejectResData.ErrorMessage));
             
                EnableFormControls();
                if (clsMain.gobjFrmMdi.IsLoadedForFixAlgo)
                {
                    // Even when the form is unloaded here, the method carries on and still updates
                    // the blotter and clears the request flags below.
                    UnloadForm();
                }
                // The blotter form may not be open. Its status update runs only when the MDI
                // parent holds a reference to it, and it is keyed by the parent order number.
                if (clsMain.gobjFrmMdi.gobjfrmBlotter != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateAlgoStatusOnBlotter(objTcIntAlgoInternalRejectResData.SubAlgoOrdEntry.fIntOINum, false, 0);
                }
              
                // The general request flag is always cleared. A per-leg flag is cleared only for
                // leg 1 or leg 2, and any other leg number leaves both per-leg flags as they were.
                clsVariables.AlgoReqFlag = false;
                if (objTcIntAlgoInternalRejectResData.iLegNo == 1)
                {
                    clsVariables.AlgoReqFlag1 = false;
                }
                if (objTcIntAlgoInternalRejectResData.iLegNo == 2)
                {
                    clsVariables.AlgoReqFlag2 = false;
                }
                return;
            }
        }
        #endregion

        #region "Populate Ref Price Type"
        /// <summary>
        /// Each Populate call fills different combo boxes, so their order does not matter.
        /// Items.Add appends without clearing, so calling this a second time would list every
        /// choice twice.
        /// </summary>
        private void PopulateControls()
        {
            PopulateRefPriceType();
            PopulateAggressiveness();
            PopulateRefPriceLevel();
            PopulateOrderType();
            PopulateVolumeAtExchange();
        }

        /// <summary>
        /// Unlike the other combos filled here, no SelectedIndex is set, so the order type starts
        /// with no selection.
        /// </summary>
        private void PopulateOrderType()
        {
            cboOrderType.Items.Add("LIMIT");
            cboOrderType.Items.Add("MKT");
        }

        /// <summary>
        /// Both reference-price-type combos default to index 0, "Auto".
        /// </summary>
        private void PopulateRefPriceType()
        {
            cboTWAPRefPriceType.Items.Add("Auto");
            cboTWAPRefPriceType.Items.Add("Manual");
            cboTWAPRefPriceType.SelectedIndex = 0;

            cboIcebergRefPriceType.Items.Add("Auto");
            cboIcebergRefPriceType.Items.Add("Manual");
            cboIcebergRefPriceType.SelectedIndex = 0;
        }

        /// <summary>
        /// The POV aggressiveness combo offers Auto or Manual and defaults to Auto.
        /// </summary>
        private void PopulateAggressiveness()
        {
            cboPOVAggressiveness.Items.Add("Auto");
            cboPOVAggressiveness.Items.Add("Manual");
            cboPOVAggressiveness.SelectedIndex = 0;
            return;
        }

        /// <summary>
        /// POV gets ten reference-price levels and defaults to index 0, "Prev CP". TWAP and Iceberg
        /// each get the same six levels, and index 0 there is "ATP".
        /// </summary>
        private void PopulateRefPriceLevel()
        {
            cboPOVRefPriceLevel.Items.Add("Prev CP");
            cboPOVRefPriceLevel.Items.Add("ATP");
            cboPOVRefPriceLevel.Items.Add("Mid BP-SS");
            cboPOVRefPriceLevel.Items.Add("BP-SS-1t");
            cboPOVRefPriceLevel.Items.Add("BP-SS");
            cboPOVRefPriceLevel.Items.Add("LTP");
            cboPOVRefPriceLevel.Items.Add("BP-SS+1t");
            cboPOVRefPriceLevel.Items.Add("BP-OS-1t");
            cboPOVRefPriceLevel.Items.Add("BP-OS");
            cboPOVRefPriceLevel.Items.Add("Mid BP-OS");
            cboPOVRefPriceLevel.SelectedIndex = 0;
            //TWAP
            cboTWAPRefPriceLevel.Items.Add("ATP");

            cboTWAPRefPriceLevel.Items.Add("BP-SS");

            cboTWAPRefPriceLevel.Items.Add("BP-SS+1t");

            cboTWAPRefPriceLevel.Items.Add("LTP");

            cboTWAPRefPriceLevel.Items.Add("BP-OS-1t");

            cboTWAPRefPriceLevel.Items.Add("BP-OS");
            cboTWAPRefPriceLevel.SelectedIndex = 0;

            //Iceberg

            cboIcebergRefPriceLevel.Items.Add("ATP");

            cboIcebergRefPriceLevel.Items.Add("BP-SS");

            cboIcebergRefPriceLevel.Items.Add("BP-SS+1t");

            cboIcebergRefPriceLevel.Items.Add("LTP");

            cboIcebergRefPriceLevel.Items.Add("BP-OS-1t");

            cboIcebergRefPriceLevel.Items.Add("BP-OS");

            cboIcebergRefPriceLevel.SelectedIndex = 0;
        }
        /// <summary>
        /// Every strategy's volume-at-exchange combo lists BSE, NSE, ALL in that order.
        /// SelectedIndex 2 therefore makes "ALL" the default.
        /// </summary>
        private void PopulateVolumeAtExchange()
        {
            //POV
            cboPOVVolAtExch.Items.Add("BSE");
            cboPOVVolAtExch.Items.Add("NSE");
            cboPOVVolAtExch.Items.Add("ALL");
            cboPOVVolAtExch.SelectedIndex = 2;

            //TWAP
            cboTWAPVolAtExch.Items.Add("BSE");

            cboTWAPVolAtExch.Items.Add("NSE");

            cboTWAPVolAtExch.Items.Add("ALL");
            cboTWAPVolAtExch.SelectedIndex = 2;

            //VWAP
            cboVWAPVolAtExch.Items.Add("BSE");

            cboVWAPVolAtExch.Items.Add("NSE");

            cboVWAPVolAtExch.Items.Add("ALL");
            cboVWAPVolAtExch.SelectedIndex = 2;

            //Iceberg
            cboIcebergVolAtExch.Items.Add("BSE");

            cboIcebergVolAtExch.Items.Add("NSE");

            cboIcebergVolAtExch.Items.Add("ALL");

            cboIcebergVolAtExch.SelectedIndex = 2;
        }
        /// <summary>
        /// Builds the exchange combo for one security. A named exchange is added alone and locked.
        /// For "ALL", the security is checked against each exchange and only the exchanges where it
        /// validates are offered.
        /// </summary>
        private void PopulateExch(string exch,string pstrSecurityId, string pstrInstId, string pstrExpdate, string pOpType,string pStrikePrice)
        {
          string contractDesc="";
            
                // Cleared first so repeated calls do not pile up entries from an earlier security.
                cboExchange.Items.Clear();
                if (exch != "ALL")
                {
                    cboExchange.Items.Add(exch);
                    cboExchange.Enabled = false;
                }
                else
                {
                  // contractDesc is passed by ref to both checks, so whatever the BSE check leaves
                  // in it replaces the NSE result. The variable is not used after these calls.
                  bool NSE = clsBALCommon.gobjclsFunction.ValidateSecurity(pstrSecurityId, pstrInstId, pstrExpdate, pOpType, pStrikePrice, "NSE", ref contractDesc);
                    bool BSE = clsBALCommon.gobjclsFunction.ValidateSecurity(pstrSecurityId, pstrInstId, pstrExpdate, pOpType, pStrikePrice, "BSE", ref contractDesc);
                    
                    // If both checks pass, the list is ALL, NSE, BSE, and "ALL" becomes the
                    // selection. If neither passes, the list stays empty but the combo is still
                    // enabled.
                    if (BSE && NSE)
                    {
                        cboExchange.Items.Add("ALL");
                        cboExchange.Items.Add("NSE");
                        cboExchange.Items.Add("BSE");
                    }
                    else if (NSE)
                    {
                        cboExchange.Items.Add("NSE");
                    }
                    else if (BSE)
                    {
                        cboExchange.Items.Add("BSE");
                    }

                    cboExchange.Enabled = true;
                }
                // The guard keeps an empty list from having SelectedIndex set to 0, which a
                // ComboBox rejects.
                if (cboExchange.Items.Count > 0)
                {
                    cboExchange.SelectedIndex = 0;
                }
            
        }
        #endregion

        #region "Populate Current Time"

        /// <summary>
        /// Populates current time
        /// </summary>
        private void PopulateCurrentTime(string AlgoStrategies)
        {
            string strLocalMktTime;
            string strExpMktTime;
            string strBseMktTime;
            string strLondMktTime;
            string strCurTime;

            string Exch = "";



            DateTime CurDateTime = System.DateTime.Now;

            // Each exchange clock is the local time shifted by that exchange's offset in seconds
            // from ExchUserDetail. Indexes 0, 1, 4 and 5 are read, so that array must hold at
            // least six entries.
            strLocalMktTime = CurDateTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).TimeOfDay.ToString();
            strExpMktTime = CurDateTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).TimeOfDay.ToString();
            strBseMktTime = CurDateTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).TimeOfDay.ToString();
            strLondMktTime = CurDateTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).TimeOfDay.ToString();


            string strMktStartTimeFromDB = clsBALCommon.gobjclsAlgo.GetStartTime(AlgoStrategies);
            string strMktEndTimeFromDB = clsBALCommon.gobjclsAlgo.GetEndTime(AlgoStrategies); 
           
            // Equity on NSE or ALL uses the index-0 clock, equity on BSE uses the index-4 clock,
            // and every non-equity instrument uses the index-1 clock. Equity with any other
            // exchange text leaves Exch empty.
            if (txtInst.Text == "EQUITY")
            {
                if (cboExchange.Text == "NSE" || cboExchange.Text == "ALL")
                { Exch = strLocalMktTime; }
                else if (cboExchange.Text == "BSE")
                { Exch = strBseMktTime; }
            }
            else
            { Exch = strExpMktTime; }

            if (strMktStartTimeFromDB == "")
            {
                DateTime dtMarketStartTime;
                DateTime.TryParse("09:15:00", out dtMarketStartTime);
                DateTime curDateTime;
                // If Exch is empty or does not parse, curDateTime stays DateTime.MinValue. The
                // difference is then negative, so the market start time is used.
                DateTime.TryParse(Exch, out curDateTime);
                TimeSpan timsp = curDateTime - dtMarketStartTime;
                int hourssec = timsp.Hours * 3600;
                int minsec = timsp.Minutes * 60;

                // Only the Hours, Minutes and Seconds parts of the span are summed, so whole days
                // are ignored. Example: 10:30:05 against 09:15:00 gives 3600 + 900 + 5 = 4505,
                // which is above zero, so the current time is used. Against 09:00:00 the span is
                // -15 minutes, or -900, so 09:15:00 is used. An exact match gives 0 and also falls
                // back to the start time.
                if ((timsp.Seconds + hourssec + minsec) > 0)
                {
                    strCurTime = Exch;
                    dtStartTime.Text = strCurTime;
                }
                else
                {
                    strCurTime = "09:15:00";
                    dtStartTime.Text = strCurTime;
                }
            }
            else
            {
                DateTime dtMarketStartTime;
                // Same comparison as above, but against the strategy's start time from the
                // database. The fallback writes that database string, not a fixed time.
                DateTime.TryParse(strMktStartTimeFromDB, out dtMarketStartTime);
                DateTime curDateTime;
                DateTime.TryParse(Exch, out curDateTime);
                TimeSpan timsp = curDateTime - dtMarketStartTime;
                int hourssec = timsp.Hours * 3600;
                int minsec = timsp.Minutes * 60;
                if ((timsp.Seconds + hourssec + minsec) > 0)
                {
                    strCurTime = Exch;
                    dtStartTime.Text = strCurTime;
                }
                else
                {
                    strCurTime = strMktStartTimeFromDB;
                    dtStartTime.Text = strCurTime;
                }
            }

            // Equity on NSE uses the NSE equity slice time, on BSE the BSE equity slice time, and
            // any other exchange, including ALL, the NSE equity value. Every non-equity instrument
            // uses the NSE derivative slice time.
            if (txtInst.Text == "EQUITY")
            {
                if (cboExchange.Text == "NSE")
                {
                    dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                }
                else if (cboExchange.Text == "BSE")
                {
                    dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeBSEeq;
                }
                else
                {
                    dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEeq;
                }
            }
            else
            {
                dtEndTime.Text = clsBALCommon.gobjclsVariable.UserSliceTimeNSEdrv;

            }

            // A non-empty end time from the database replaces whichever slice time was just
            // written, so the user default only holds when none is stored.
            if (strMktEndTimeFromDB != string.Empty)
            {
                dtEndTime.Text = strMktEndTimeFromDB;
            }

        }


        #endregion


        #region Algo EnableDisableControls
        /// <summary>
        /// Brings the matching strategy's mandatory group to the front and enables and shows it,
        /// while the other three mandatory groups are sent back, disabled and hidden. Non-mandatory
        /// groups are not touched. A strategy string other than POV, ICEBERG, TWAP or VWAP changes
        /// nothing, so the previous group stays shown.
        /// </summary>
        private void EnableDisableControls(string AlgoStrategies)
        {
            if (AlgoStrategies == "POV")
            {
                gbPOVMandatory.BringToFront();
                gbPOVMandatory.Enabled = true; ;
                gbPOVMandatory.Visible = true;

                gbIcebergMandatory.SendToBack();
                gbIcebergMandatory.Enabled = false ;
                gbIcebergMandatory.Visible = false;

                gbTWAPMandatory.SendToBack();
                gbTWAPMandatory.Enabled = false;
                gbTWAPMandatory.Visible = false;

                gbVWAPMandatory.SendToBack();
                gbVWAPMandatory.Enabled = false;
                gbVWAPMandatory.Visible = false;


            }
            else if (AlgoStrategies == "ICEBERG")
            {
                gbPOVMandatory.SendToBack();
                gbPOVMandatory.Enabled = false;
                gbPOVMandatory.Visible = false;

                gbIcebergMandatory.BringToFront();
                gbIcebergMandatory.Enabled = true;
                gbIcebergMandatory.Visible = true;

                gbTWAPMandatory.SendToBack();
                gbTWAPMandatory.Enabled = false;
                gbTWAPMandatory.Visible = false;

                gbVWAPMandatory.SendToBack();
                gbVWAPMandatory.Enabled = false;
                gbVWAPMandatory.Visible = false;
            }
            else if (AlgoStrategies == "TWAP")
            {
                gbPOVMandatory.SendToBack();
                gbPOVMandatory.Enabled = false;
                gbPOVMandatory.Visible = false;

                gbIcebergMandatory.SendToBack();
                gbIcebergMandatory.Enabled = false;
                gbIcebergMandatory.Visible = false;

                gbTWAPMandatory.BringToFront();
                gbTWAPMandatory.Enabled = true;
                gbTWAPMandatory.Visible = true;

                gbVWAPMandatory.SendToBack();
                gbVWAPMandatory.Enabled = false;
                gbVWAPMandatory.Visible = false;
            }
            else if (AlgoStrategies == "VWAP")
            {
                gbPOVMandatory.SendToBack();
                gbPOVMandatory.Enabled = false;
                gbPOVMandatory.Visible = false;

                gbIcebergMandatory.SendToBack();
                gbIcebergMandatory.Enabled = false;
                gbIcebergMandatory.Visible = false;

                gbTWAPMandatory.SendToBack();
                gbTWAPMandatory.Enabled = false;
                gbTWAPMandatory.Visible = false;

                gbVWAPMandatory.BringToFront();
                gbVWAPMandatory.Enabled = true;
                gbVWAPMandatory.Visible = true;
            }
        }
        #endregion
    }
}

/*
 * Handles three kinds of incoming message on the main MDI form: multiple-index broadcasts, which
 * refresh up to three index slots on a status strip, and two kinds of algo order cancellation
 * rejection that arrive as raw byte arrays. Each handler first moves itself onto the UI thread.
 * The broadcast handler does this asynchronously with BeginInvoke, and the rejection handlers do
 * it synchronously with Invoke. All further work runs inside a try block whose catch only logs.
 * The rejection handlers decode the bytes into ALGO_ORD_CNCL_RESP, log by basket or single
 * strategy type, notify the user, refresh the blotters and clear the shared algo request flags in
 * clsVariables. Only the plain cancellation rejection also writes the rejection to the database,
 * updating an existing row or inserting one when no row matched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Applies one index broadcast to every status-strip slot whose selected index name matches
        /// the broadcast name. There are three slots, each made of a combo box, a label and an
        /// arrow button. The slots are checked independently, so two slots showing the same index
        /// are both updated by one broadcast.
        /// </summary>
        private void mobjBcastSocketLayer_OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival(MS_MULTIPLE_INDEX_BCAST MBO_MB_BCAST)
        {
            // The broadcast can arrive off the UI thread. BeginInvoke queues the same handler,
            // with the same structure, on the UI thread and returns without waiting, and the early
            // return keeps the socket thread from touching any controls.
            if (this.InvokeRequired)
            {
                BeginInvoke(new delegateOnMULTIPLE_INDEX_BCAST_BcastArrival(mobjBcastSocketLayer_OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival), MBO_MB_BCAST);
                return;
            }
            else
            {
                try
                {
                    // Both values are shared across the three slot blocks and are reassigned in
                    // each one, so no slot reads a value left over from another.
                    double dblIndexValDiff, dblCurrentIndVal;
                    // Names are compared case-insensitively by upper-casing both sides. IndexName
                    // goes through getString before the comparison.
                    if (tscbInquiry.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).ToUpper())
                    {
                        // INDIA VIX is shown and compared to four decimals, and every other index
                        // to two. The rounding happens before the comparisons below, so it decides
                        // which colour branch is taken.
                        if (tscbInquiry.Text.ToUpper() == "INDIA VIX")
                        {
                            // Each value is rounded by formatting it with a fixed number of
                            // decimals and parsing the text back. The later equality test with 0
                            // therefore works on the rounded value and not on the raw broadcast
                            // field.
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f4"));
                            // The slot turns red with a down arrow when the rounded closing
                            // difference is greater than the rounded index value. It turns white
                            // with no arrow and a "(0)" suffix when the difference is exactly
                            // zero. In every other case, negative differences included, it turns
                            // blue with an up arrow.
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex.BackColor = Color.Red;
                                tslIndex.ForeColor = Color.White;
                                // The label shows the value followed by the difference in
                                // brackets, both to the same number of decimals, for example
                                // "14.2500(0.7500)".
                                tslIndex.Text = dblCurrentIndVal.ToString("f4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator.Visible = true;
                                // Arrow images are loaded from the resource manager for the
                                // current culture on every broadcast. The result is cast to Image,
                                // so a resource that is missing or of another type fails inside
                                // the try block.
                                tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex.BackColor = Color.White;
                                tslIndex.ForeColor = Color.Black;
                                tslIndex.Text = dblCurrentIndVal.ToString("f4") + "(0)";
                                tsbIndicator.Visible = false;
                            }
                            else
                            {
                                tslIndex.BackColor = Color.Blue;
                                tslIndex.ForeColor = Color.White;
                                tslIndex.Text = dblCurrentIndVal.ToString("f4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator.Visible = true;
                                tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        else
                        {
                            // At two decimals, small differences collapse to zero. For example, a
                            // ClosingDiff of 0.004 formats as "0.00", parses to 0, and the slot is
                            // shown white as "value(0)" with no arrow.
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                            // Worked case: IndexValue 22000.5 and ClosingDiff -35.25 give 22000.50
                            // and -35.25. The difference is neither greater than the value nor
                            // zero, so the slot is blue with an up arrow and reads
                            // "22000.50(-35.25)".
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex.BackColor = Color.Red;
                                tslIndex.ForeColor = Color.White;
                                tslIndex.Text = dblCurrentIndVal.ToString("f2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator.Visible = true;
                                tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex.BackColor = Color.White;
                                tslIndex.ForeColor = Color.Black;
                                tslIndex.Text = dblCurrentIndVal.ToString("f2") + "(0)";
                                tsbIndicator.Visible = false;
                            }
                            else
                            {
                                tslIndex.BackColor = Color.Blue;
                                tslIndex.ForeColor = Color.White;
                                tslIndex.Text = dblCurrentIndVal.ToString("f2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator.Visible = true;
                                tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }

                    }

                    // The second slot repeats the rules of the first slot exactly, writing to
                    // tslIndex1 and tsbIndicator1. "F4" and "F2" produce the same text as their
                    // lower-case forms.
                    if (tscbInquiry1.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).ToUpper())
                    {
                        if (tscbInquiry1.Text.ToUpper() == "INDIA VIX")
                        {
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f4"));
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex1.BackColor = Color.Red;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = dblCurrentIndVal.ToString("F4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex1.BackColor = Color.White;
                                tslIndex1.ForeColor = Color.Black;
                                tslIndex1.Text = dblCurrentIndVal.ToString("f4") + "(0)";
                                tsbIndicator1.Visible = false;
                            }
                            else
                            {
                                tslIndex1.BackColor = Color.Blue;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = dblCurrentIndVal.ToString("f4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        else
                        {
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex1.BackColor = Color.Red;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = dblCurrentIndVal.ToString("F2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex1.BackColor = Color.White;
                                tslIndex1.ForeColor = Color.Black;
                                tslIndex1.Text = dblCurrentIndVal.ToString("f2") + "(0)";
                                tsbIndicator1.Visible = false;
                            }
                            else
                            {
                                tslIndex1.BackColor = Color.Blue;
                                tslIndex1.ForeColor = Color.White;
                                tslIndex1.Text = dblCurrentIndVal.ToString("f2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator1.Visible = true;
                                tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }

                    }


                    // The third slot follows the same rules once more, this time on tslIndex2 and
                    // tsbIndicator2. A change to the colour or format rules has to be made in all
                    // three slot blocks to keep them consistent.
                    if (tscbInquiry2.Text.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).ToUpper())
                    {
                        if (tscbInquiry2.Text.ToUpper() == "INDIA VIX")
                        {
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f4"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f4"));
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex2.BackColor = Color.Red;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = dblCurrentIndVal.ToString("F4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex2.BackColor = Color.White;
                                tslIndex2.ForeColor = Color.Black;
                                tslIndex2.Text = dblCurrentIndVal.ToString("f4") + "(0)";
                                tsbIndicator2.Visible = false;
                            }
                            else
                            {
                                tslIndex2.BackColor = Color.Blue;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = dblCurrentIndVal.ToString("f4") + "(" + dblIndexValDiff.ToString("f4") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }
                        else
                        {
                            dblIndexValDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.ClosingDiff.ToString("f2"));
                            dblCurrentIndVal = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString("f2"));
                            if (dblIndexValDiff > dblCurrentIndVal)
                            {
                                tslIndex2.BackColor = Color.Red;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = dblCurrentIndVal.ToString("F2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                            else if (dblIndexValDiff == 0)
                            {
                                tslIndex2.BackColor = Color.White;
                                tslIndex2.ForeColor = Color.Black;
                                tslIndex2.Text = dblCurrentIndVal.ToString("f2") + "(0)";
                                tsbIndicator2.Visible = false;
                            }
                            else
                            {
                                tslIndex2.BackColor = Color.Blue;
                                tslIndex2.ForeColor = Color.White;
                                tslIndex2.Text = dblCurrentIndVal.ToString("f2") + "(" + dblIndexValDiff.ToString("f2") + ")";
                                tsbIndicator2.Visible = true;
                                tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                            }
                        }

                    }


                    if (clsVariables.gsIndexMenuName.ToUpper() == clsBALCommon.gobjclsFunction.getString(MBO_MB_BCAST.IndexName).ToUpper())
                    {
                        double dblCurIndexValue = 0;
                        if (clsVariables.gsIndexMenuName.ToUpper() == "INDIA VIX")
                        {
                            dblCurIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString());
                        }
                        else
                        {
                            dblCurIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(MBO_MB_BCAST.IndexValue.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is logged with the handler name and is not rethrown. Slots
                    // that were already updated before the failure keep their new values, and the
                    // later slots keep their old ones for this broadcast.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "mobjBcastSocketLayer_OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.DEFAULT_COLOR, string.Empty, clsConstantsEnums.EnumRequestType.exception);
                }
            }
        }
		
		
		
		
		/// <summary>
		/// Handles an internal algo cancellation rejection. It logs the rejection, may post a
		/// system message, refreshes the blotters, clears the pending algo flags and finally shows
		/// the rejection reason in a message box. It does not touch the database.
		/// </summary>
		private void mobjSocketLayer_TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received(byte[] data)
		{
			ALGO_ORD_CNCL_RESP AlgoStuct = new ALGO_ORD_CNCL_RESP();

			// Invoke runs the handler on the UI thread and blocks the calling socket thread until
			// it returns. The return keeps the code below from running a second time on the
			// original thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received), data);
				return;
			}

			try
			{

				// The raw bytes are mapped into the response structure. Twiddle is applied once,
				// before any field is read, and every field used below is read after that call.
				AlgoStuct = StructureFactory<ALGO_ORD_CNCL_RESP>.GetStructure(data);
				AlgoStuct.Twiddle();

				int stratrgyId = AlgoStuct.strategyRunning;

				// The rejection-received flag is set before logging and notification. It therefore
				// stays set even if a later step throws.
				clsVariables.RejReceive = true;

				// Strategy ids 5 and 6 are logged as basket algos and include the ML order number,
				// while all other ids are logged as single algos. For example, OI 101, child 202
				// and ML order 303 give "101,202,303" for a basket and "101,202" for a single
				// algo.
				if (stratrgyId == 5 || stratrgyId == 6)
				{
					clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.BasketAlgoType, clsConstantsEnums.EnumAlgoMessageType.InternalCancellationRejection, AlgoStuct.fIntOINum + "," + AlgoStuct.fChildOIBNum + "," + AlgoStuct.fMLOrderNum);
				}
				else
				{
					clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.SingleAlgoType, clsConstantsEnums.EnumAlgoMessageType.InternalCancellationRejection, AlgoStuct.fIntOINum + "," + AlgoStuct.fChildOIBNum);
				}

				// Users whose type is not "H" always get the notification below. For type "H", the
				// notification is sent only when the header user id equals LoginID parsed as an
				// integer. A non-numeric LoginID throws here, and the catch then skips every
				// remaining step.
				if (clsVariables.gstrUserType != "H" || (AlgoStuct.RespHeader.UserIdOrLogPktId == int.Parse(clsBALCommon.gobjclsVariable.LoginID)))
				{
					// For internal rejections, the system message also depends on the AlgoMessages
					// setting being true.
					if (Convert.ToBoolean(clsBALCommon.gobjclsVariable.AlgoMessages))
					{
						// The strategy name is looked up by strategyRunning. If that lookup
						// throws, the exception goes to the catch, and the blotter refresh, flag
						// resets and message box do not happen.
						clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Internal Algo Order Cancellation Rejection for  Strategy ID :" + clsVariables.Coll_GetAlgoStrategyName[AlgoStuct.strategyRunning]);
					}

				}

				// The main blotter is updated for the parent OI number in every case. The algo
				// order blotter is refreshed only when it is open and shows that same OI number.
				gobjfrmBlotter.UpdateAlgoStatusOnBlotter(AlgoStuct.fIntOINum, false, 0);

				if (gobjfrmAlgoOrderBlotter != null && gobjfrmAlgoOrderBlotter.oiRefID == AlgoStuct.fIntOINum)
				{
					gobjfrmAlgoOrderBlotter.PopulateStrategies();
				}

				// The general request and cancel flags are always cleared. A leg-specific flag is
				// cleared only when the leg number is 1 or 2; any other leg number leaves both leg
				// flags as they were.
				clsVariables.AlgoReqFlag = false;
				clsVariables.AlgoCanFlag = false;
				if (AlgoStuct.iLegNo == 1)
				{
					clsVariables.AlgoReqFlag1 = false;
				}
				if (AlgoStuct.iLegNo == 2)
				{
					clsVariables.AlgoReqFlag2 = false;
				}

				// The message box comes last, after all flags and blotters have been updated.
				// ErrorMessage goes through getString to become display text.
				clsBALCommon.gobjclsFunction.MessageBoxShow("Internal Algo Order Cancellation Rejection, Reason for Rejection : " + clsBALCommon.gobjclsFunction.getString(AlgoStuct.ErrorMessage), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (System.Exception objexce)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "mobjSocketLayer_TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received", string.Empty, objexce, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.DEFAULT_COLOR, string.Empty, clsConstantsEnums.EnumRequestType.exception);
			}
		}
		
		

		/// <summary>
		/// Handles an ordinary algo cancellation rejection. Its steps match the internal handler,
		/// and it also logs the full decoded structure and records the rejection in the database
		/// before the blotters and flags are updated.
		/// </summary>
		private void mobjSocketLayer_TC_INT_ALGO_CAN_REJECT_Received(byte[] data)
		{
			
			// Here the thread check comes before the structure is created, so the cross-thread
			// call does no work before it is forwarded to the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ALGO_CAN_REJECT_Received), data);
				return;
			}

			ALGO_ORD_CNCL_RESP AlgoStuct = new ALGO_ORD_CNCL_RESP();


			try
			{

				AlgoStuct = StructureFactory<ALGO_ORD_CNCL_RESP>.GetStructure(data);
				AlgoStuct.Twiddle();

				// The whole decoded structure is written out as text through StructureToString, at
				// information level, as a Response entry.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "mobjSocketLayer_TC_INT_ALGO_CAN_REJECT_Received", this.Name + "mobjSocketLayer_TC_INT_ALGO_ORDER_EXPIRY_RESP_Received", null, clsBALCommon.gobjclsFunction.StructureToString(AlgoStuct), clsConstantsEnums.EnumCriticality.INFORMATION, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.Response);

				// These values feed the database update. The status is fixed at "R", and the row
				// key is the child OI number, stored as a double.
				short iMsgCode = AlgoStuct.RespHeader.MsgCode;
				string strAlgoCond;
				const string strInputStatus = "R";
				double oiBNum = AlgoStuct.fChildOIBNum;
				int stratrgyId = AlgoStuct.strategyRunning;

				if (stratrgyId == 5 || stratrgyId == 6)
				{
					clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.BasketAlgoType, clsConstantsEnums.EnumAlgoMessageType.CancellationRejection, AlgoStuct.fIntOINum + "," + AlgoStuct.fChildOIBNum + "," + AlgoStuct.fMLOrderNum);
				}
				else
				{
					clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.SingleAlgoType, clsConstantsEnums.EnumAlgoMessageType.CancellationRejection, AlgoStuct.fIntOINum + "," + AlgoStuct.fChildOIBNum);
				}

				// Unlike the internal handler, this flag is set only after the strategy-type
				// logging has completed.
				clsVariables.RejReceive = true;

				// The same user-type and login-id rule decides who is notified. This message goes
				// through SendAlgoSystemMessage and does not depend on the AlgoMessages setting.
				if (clsVariables.gstrUserType != "H" || (AlgoStuct.RespHeader.UserIdOrLogPktId == int.Parse(clsBALCommon.gobjclsVariable.LoginID)))
				{
					clsBALCommon.gobjclsSystemMessages.SendAlgoSystemMessage("Algo Order Cancellation Rejection for  Strategy ID :" + clsVariables.Coll_GetAlgoStrategyName[AlgoStuct.strategyRunning]);
				}

				// AlgoUpdateRejectResp builds the update from the message code, the "R" status,
				// the child OI number and the strategy id. ExecuteNrowsAffected runs it and
				// returns the number of rows changed.
				strAlgoCond = clsBALCommon.gobjclsAlgo.AlgoUpdateRejectResp(iMsgCode, strInputStatus, oiBNum, stratrgyId);


				// When the update matched no row, a cancel-reject record is inserted instead. The
				// rejection is therefore stored whether or not a row already existed.
				if (clsBALCommon.gobjclsAlgo.ExecuteNrowsAffected(strAlgoCond) == 0)
				{
					clsBALCommon.gobjclsDbUpdate.InsertCancelRejectAlgoOIToDatabase(oiBNum, iMsgCode);
				}

				// A new confirm row is inserted for the child OI number whether the update or the
				// insert path was taken.
				clsBALCommon.gobjclsDbUpdate.InsertNewConfirmRow(oiBNum);

				gobjfrmBlotter.UpdateAlgoStatusOnBlotter(AlgoStuct.fIntOINum, false, 0);

				if (gobjfrmAlgoOrderBlotter != null && gobjfrmAlgoOrderBlotter.oiRefID == AlgoStuct.fIntOINum)
				{
					gobjfrmAlgoOrderBlotter.PopulateStrategies();
				}

				// The same flag resets as in the internal handler. Leg numbers other than 1 and 2
				// clear only the two general flags.
				clsVariables.AlgoReqFlag = false;
				clsVariables.AlgoCanFlag = false;
				if (AlgoStuct.iLegNo == 1)
				{
					clsVariables.AlgoReqFlag1 = false;
				}
				if (AlgoStuct.iLegNo == 2)
				{
					clsVariables.AlgoReqFlag2 = false;
				}

				clsBALCommon.gobjclsFunction.MessageBoxShow("Algo Order Cancellation Rejection, Reason for Rejection : " + clsBALCommon.gobjclsFunction.getString(AlgoStuct.ErrorMessage), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (System.Exception objexce)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EXCEPTION, "mobjSocketLayer_TC_INT_ALGO_CAN_REJECT_Received", string.Empty, objexce, string.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.DEFAULT_COLOR, string.Empty, clsConstantsEnums.EnumRequestType.exception);
			}
		}
		
   }
}

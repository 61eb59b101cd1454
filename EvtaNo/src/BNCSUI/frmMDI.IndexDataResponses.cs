/*
 * Handlers for responses from the socket layer, attached to the main MDI form. Each one takes a
 * raw byte buffer; if it is called off the UI thread, it re-runs itself on that thread through
 * Invoke and returns. It then converts the bytes into an InteractiveStructure type and calls
 * Twiddle on the result before reading any field. After that, each handler acts on its own
 * message. An order-instruction assign result is stored through the database layer and the blotter
 * form. Index values are shown in up to three status-strip label and indicator pairs. A connection
 * status goes to FixHealth. Two servlet strings from the logon reply are copied onto the shared
 * login object. A re-delegation result updates the blotter and shows a narration popup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;using System.IO; 
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.IO.Compression;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;

using System.Drawing.Imaging;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO.Compression;
using RKLib.ExportData;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        #region "FIX OI STATUS"

        /// <summary>
        /// Handles the assign response for an OI. A zero ErrorId stores the instruction and adds it
        /// to the blotter. Any other value logs the response and shows an error box. In both cases
        /// the new-order-instruction form, if open, is unloaded afterwards. No part of this handler
        /// sits inside a try block, so a failure in conversion, in the database insert or in the
        /// blotter calls propagates to the caller.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP(byte[] data)
        {
            // Invoke runs the same handler synchronously on the UI thread with the same buffer.
            // The return that follows stops the worker-thread call from processing the message a
            // second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP), new object[] { data });
                return;
            }
            InteractiveStructure.FIX_LOCAL_OI_RESP objResp = new InteractiveStructure.FIX_LOCAL_OI_RESP();

            // The structure built from the raw bytes replaces the empty instance created above.
            // Twiddle must run before IntRespHeader or subOIRespData are read, because every later
            // step uses the result of that call.
            objResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_LOCAL_OI_RESP>.GetStructure(data);
            objResp.Twiddle();

            // Logs the whole converted structure as a string before the ErrorId test, so both
            // success and error responses leave the same console trace.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, this.ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objResp), clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);

            if (objResp.IntRespHeader.ErrorId == 0)
            {
                BlotterDetail objblotter;

                // The blotter's current status for this internal OI number is read before the
                // insert, because it is passed to InsertOIToDatabase and goes into the stored
                // record.
                string ordstatus = gobjfrmBlotter.GetBlotterStatus(objResp.subOIRespData.dIntOINum);
        
                // The insert reports success through its bool result and returns the new row
                // through objblotter. The blotter row is added and the OI history table refreshed
                // only when the insert returns true. A false result skips both steps, and the user
                // sees no message.
                if (clsBALCommon.gobjclsDbUpdate.InsertOIToDatabase(objResp, ordstatus, out objblotter))
                {
                    clsMain.gobjFrmMdi.gobjfrmBlotter.AddBlotterDetail(objblotter);
                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();
                }
            }
            else
            {
                // The error path logs the full structure under the label "Error response." and
                // then shows a fixed message box. The ErrorId value itself appears only in the
                // logged structure text.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, this.ToString(), "Error response.", null, clsBALCommon.gobjclsFunction.StructureToString(objResp), clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Error occured .Unable to process OI", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            // Runs whatever the ErrorId was, so an open new-order-instruction form is closed after
            // a failed assign as well as after a successful one.
            if (gobjfrmNewOrderInstruction != null)
            {
                gobjfrmNewOrderInstruction.UnloadForm();
            }

            // The bulk-assign form gets the OI number only when ErrorId was zero.
            if (gobjfrmBulkAssign != null && objResp.IntRespHeader.ErrorId == 0)
            {
                // The bulk-assign form receives the internal OI number as text, in the default
                // ToString format.
                gobjfrmBulkAssign.ShowSuccessMsg(objResp.subOIRespData.dIntOINum.ToString());
            }
        }

        /// <summary>
        /// Handles an index data message. The IndexName in the message is compared, ignoring case,
        /// with the item selected in each of three inquiry combo boxes (tscbInquiry, tscbInquiry1,
        /// tscbInquiry2). Every box that matches updates its own label and arrow button, so one
        /// message can update several pairs. "INDIA VIX" is shown to four decimal places and any
        /// other index to two.
        /// </summary>
        private void mobjSocketLayer_TC_INT_INDEX_DATA_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_INDEX_DATA_RESP), new object[] { data });
                return;
            }

            InteractiveStructure.INT_INDEX_DATA_RESP objIntIndex = new InteractiveStructure.INT_INDEX_DATA_RESP();

            try
            {
                // Conversion sits inside the try block here, unlike in the OI assign handler. A
                // malformed buffer is therefore logged by the catch at the end and does not reach
                // the caller.
                objIntIndex = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.INT_INDEX_DATA_RESP>.GetStructure(data);
                objIntIndex.Twiddle();

                double dblClosingDiff;
                double dblIndexValue;

                // SelectedItem.ToString() throws when no item is selected. Control then jumps to
                // the catch, and any later combo boxes are not checked for this message.
                if (tscbInquiry.SelectedItem.ToString().ToUpper() == clsBALCommon.gobjclsFunction.getString(objIntIndex.IndexName).ToUpper())
                {
                    // The precision is chosen from the selected item's text rather than from the
                    // incoming name. After the equality check above, the two texts match apart
                    // from letter case.
                    if (tscbInquiry.SelectedItem.ToString().ToUpper() == "INDIA VIX")
                    {
                        // Both values are formatted to the chosen precision and converted back
                        // before the sign test. The colour therefore follows the formatted
                        // difference, not the raw field.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f4"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f4"));
                        // The colour rule has three cases. A negative difference gives white text
                        // on red with the down_arrow1 image, an exact zero gives black text on
                        // white with the indicator hidden, and a positive difference gives white
                        // text on blue with the up_arrow1 image. For example, a value of 18250.5
                        // and a difference of 42.75 read as "18250.50(42.75)" on blue.
                        if (dblClosingDiff < 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.Red;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator.Visible = true;
                            // The arrow bitmap is fetched from the TWSResMgr resource manager for
                            // the current culture and cast to Image each time a message arrives.
                            tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.White;
                            tslIndex.ForeColor = System.Drawing.Color.Black;
                            // For zero, the bracket always holds the literal "(0)" whatever the
                            // precision. Hiding the indicator does not clear its image.
                            tslIndex.Text = dblIndexValue.ToString("F4") + "(0)";
                            tsbIndicator.Visible = false;
                        }
                        else
                        {
                            tslIndex.BackColor = System.Drawing.Color.Blue;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // The same three-way rule, with the F2 format for indices other than India
                        // VIX. A value of 100 with a difference of -1.5 shows "100.00(-1.50)" on
                        // red with the down arrow.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f2"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f2"));
                        if (dblClosingDiff < 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.Red;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex.BackColor = System.Drawing.Color.White;
                            tslIndex.ForeColor = System.Drawing.Color.Black;
                            tslIndex.Text = dblIndexValue.ToString("F2") + "(0)";
                            tsbIndicator.Visible = false;
                        }
                        else
                        {
                            tslIndex.BackColor = System.Drawing.Color.Blue;
                            tslIndex.ForeColor = System.Drawing.Color.White;
                            tslIndex.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator.Visible = true;
                            tsbIndicator.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // The second combo box drives tslIndex1 and tsbIndicator1, using the same
                // matching, precision and colour rules as the first pair.
                if (tscbInquiry1.SelectedItem.ToString().ToUpper() == clsBALCommon.gobjclsFunction.getString(objIntIndex.IndexName).ToUpper())
                {
                    if (tscbInquiry1.SelectedItem.ToString().ToUpper() == "INDIA VIX")
                    {
                        // Four-decimal branch for the second pair. A difference of -0.1234 with a
                        // value of 13.5 gives "13.5000(-0.1234)" on red.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f4"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f4"));
                        if (dblClosingDiff < 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Red;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.White;
                            tslIndex1.ForeColor = System.Drawing.Color.Black;
                            tslIndex1.Text = dblIndexValue.ToString("F4") + "(0)";
                            tsbIndicator1.Visible = false;
                        }
                        else
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Blue;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // Two-decimal branch for the second pair. It works the same way as the
                        // first pair's F2 branch.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f2"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f2"));
                        if (dblClosingDiff < 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Red;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex1.BackColor = System.Drawing.Color.White;
                            tslIndex1.ForeColor = System.Drawing.Color.Black;
                            tslIndex1.Text = dblIndexValue.ToString("F2") + "(0)";
                            tsbIndicator1.Visible = false;
                        }
                        else
                        {
                            tslIndex1.BackColor = System.Drawing.Color.Blue;
                            tslIndex1.ForeColor = System.Drawing.Color.White;
                            tslIndex1.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator1.Visible = true;
                            tsbIndicator1.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // The third combo box drives tslIndex2 and tsbIndicator2 under the same rules. All
                // three checks run independently of one another, unless an exception ends the
                // sequence first.
                if (tscbInquiry2.SelectedItem.ToString().ToUpper() == clsBALCommon.gobjclsFunction.getString(objIntIndex.IndexName).ToUpper())
                {
                    if (tscbInquiry2.SelectedItem.ToString().ToUpper() == "INDIA VIX")
                    {
                        // Four-decimal branch for the third pair. Formatting to F4 before
                        // conversion fixes both the displayed text and the sign test at four
                        // places.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f4"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f4"));
                        if (dblClosingDiff < 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Red;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.White;
                            tslIndex2.ForeColor = System.Drawing.Color.Black;
                            tslIndex2.Text = dblIndexValue.ToString("F4") + "(0)";
                            tsbIndicator2.Visible = false;
                        }
                        else
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Blue;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = dblIndexValue.ToString("F4") + "(" + dblClosingDiff.ToString("F4") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                    else
                    {
                        // Two-decimal branch for the third pair.
                        dblClosingDiff = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.ClosingDiff.ToString("f2"));
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString("f2"));
                        if (dblClosingDiff < 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Red;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("down_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);

                        }
                        else if (dblClosingDiff == 0)
                        {
                            tslIndex2.BackColor = System.Drawing.Color.White;
                            tslIndex2.ForeColor = System.Drawing.Color.Black;
                            tslIndex2.Text = dblIndexValue.ToString("F2") + "(0)";
                            tsbIndicator2.Visible = false;
                        }
                        else
                        {
                            tslIndex2.BackColor = System.Drawing.Color.Blue;
                            tslIndex2.ForeColor = System.Drawing.Color.White;
                            tslIndex2.Text = dblIndexValue.ToString("F2") + "(" + dblClosingDiff.ToString("F2") + ")";
                            tsbIndicator2.Visible = true;
                            tsbIndicator2.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("up_arrow1", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                        }
                    }
                }

                // Compares the incoming name, ignoring case, with clsVariables.gsIndexMenuName.
                // Both branches below convert IndexVal using its default string form rather than a
                // fixed-decimal format.
                if (clsVariables.gsIndexMenuName.ToUpper() == clsBALCommon.gobjclsFunction.getString(objIntIndex.IndexName).ToUpper())
                {
                    if (clsVariables.gsIndexMenuName.ToUpper() == "INDIA VIX")
                    {
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString());
                    }
                    else
                    {
                        dblIndexValue = clsBALCommon.gobjclsFunction.ConvertToDouble(objIntIndex.IndexVal.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while converting the message or updating a label is logged
                // here under the source "MDI Load". Labels already updated for this message keep
                // their new values, and the rest are left unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "MDI Load", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAY_BE, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.NULL);
            }
        }
        #endregion

        /// <summary>
        /// Handles a connection-status message by passing the converted structure to FixHealth. The
        /// "Received" log line comes before the thread check, so a call made off the UI thread
        /// writes it twice: once on the worker thread and once more when Invoke re-runs the
        /// handler.
        /// </summary>
        private void mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP(byte[] data)
        {
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "frmMDI mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP: Received", "");
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP), new object[] { data });
                return;
            }

            InteractiveStructure.CONNECT_STATUS_RESP objResp = (new InteractiveStructure.CONNECT_STATUS_RESP());

            // ConvertByteTOStructure is given the runtime type of an empty CONNECT_STATUS_RESP,
            // and its result is cast back to that type. This conversion and Twiddle lie outside
            // the try block, so only failures inside FixHealth are caught and logged here.
            objResp = (InteractiveStructure.CONNECT_STATUS_RESP)clsBALCommon.ConvertByteTOStructure(data, objResp.GetType());
            objResp.Twiddle();

            try
            {
                FixHealth(objResp);

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "MDI mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAY_BE, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.NULL);
            }
        }

        /// <summary>
        /// Handles the additional logon response. It copies two servlet strings from the message
        /// onto the shared gobjclsLogin object, where later code can read them. As in the
        /// connection-status handler, the receipt log line is written before the thread check, so
        /// it appears twice when the call comes off the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_ADDITIONAL_DATA_LOGON_RSP(byte[] data)
        {
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "frmMDI mobjSocketLayer_TC_INT_ADDITONAL_DATA_LOGON_RSP: Received", "");
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_ADDITIONAL_DATA_LOGON_RSP), new object[] { data });
                return;
            }

            InteractiveStructure.LOGON_ADDITIONAL_RESPONSE objResp = (new InteractiveStructure.LOGON_ADDITIONAL_RESPONSE());

            // The conversion and Twiddle run before the try block, so an exception from either one
            // leaves the handler uncaught.
            objResp = (InteractiveStructure.LOGON_ADDITIONAL_RESPONSE)clsBALCommon.ConvertByteTOStructure(data, objResp.GetType());
            objResp.Twiddle();


            try
            {
                // getString turns the two fixed message fields into strings. The UPI value is
                // stored first and the mandate value second, and both are read back for the log
                // line that follows.
                clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL = clsBALCommon.gobjclsFunction.getString(objResp.ITS_UPI_SERVLET);
                clsBALCommon.gobjclsLogin.ITS_Mandate_URL = clsBALCommon.gobjclsFunction.getString(objResp.ITS_MANDATE_REG_SERVLET);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "MDI mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP upi url : " + clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + " , mandate url " + clsBALCommon.gobjclsLogin.ITS_Mandate_URL, string.Empty, null, string.Empty, clsConstantsEnums.EnumCriticality.MAY_BE, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.OTHER);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "MDI mobjSocketLayer_TC_INT_CONNECTION_STATUS_RESP", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.MAY_BE, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.NULL);
            }


        }

        #region "ST1 REDELEGATE RESPONSE STATUS"

        /// <summary>
        /// Handles a re-delegation message between ST1 and ST2. The bytes are read as a
        /// FIX_OI_REQUEST. A zero ErrorId updates the blotter row, then builds a narration whose
        /// direction depends on MsgCode, shows it in a popup and refreshes the OI history table. A
        /// non-zero ErrorId is only logged, without any message to the user.
        /// </summary>
        private void mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP), new object[] { data });
                return;
            }
            InteractiveStructure.FIX_OI_REQUEST objResp = new InteractiveStructure.FIX_OI_REQUEST();

            try
            {
                objResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<InteractiveStructure.FIX_OI_REQUEST>.GetStructure(data);
                objResp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, this.ToString(), "mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP", null, clsBALCommon.gobjclsFunction.StructureToString(objResp), clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.INTERNAL);
                if (objResp.IntRespHeader.ErrorId == 0)
                {
                    BlotterDetail objUpdateBlotter;
                    string strNarrationMsg = string.Empty;
                    // The blotter status is looked up by the internal OI number in the request
                    // data. It is passed to UpdateOID2ReassignReq, which returns the updated row
                    // through objUpdateBlotter.
                    string ordstatus = gobjfrmBlotter.GetBlotterStatus(objResp.subOIRequest.SubOIData.InternalOINumber);
                    gobjfrmBlotter.UpdateOID2ReassignReq(objResp, ordstatus, out objUpdateBlotter);

                    // MsgCode is compared with the two redelegate transcodes converted to Int16. A
                    // code matching neither leaves strNarrationMsg empty, but the popup and the
                    // history refresh still run.
                    if (objResp.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REDELEGATE_1))
                    {
                        // The narration is built from the message fields. Side "1" is shown as B
                        // and any other value as S. The order type string is used as a key into
                        // OrderTypes, and the contract is looked up by SecurityId. An exception
                        // while building the text is caught below after the blotter update has
                        // already run, so the popup and history refresh are then skipped.
                        strNarrationMsg = "ST1 to ST2 Delegated OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.ClOrdId) + " Client : " + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objResp.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + objResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Text);
                    }
                    else if (objResp.IntRespHeader.MsgCode == Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REDELEGATE_2))
                    {
                        // Same layout as the ST1-to-ST2 text, but headed "ST2 to ST1 ReDelegated
                        // OI" for the second redelegate transcode.
                        strNarrationMsg = "ST2 to ST1 ReDelegated OI : OMS ID : " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.ClOrdId) + " Client : " + " Symbol : " + clsBALCommon.gobjclsorderBlotter.GetContract(objResp.subOIRequest.SubOIData.SecurityId).Trim() + " Side : " + (clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Side) == "1" ? "B" : "S") + " Qty : " + objResp.subOIRequest.SubOIData.OrderQuantity.ToString() + " Ord Type : " + clsBALCommon.gobjclsVariable.OrderTypes[clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.OrderType)] + " Price : " + objResp.subOIRequest.SubOIData.Price.ToString() + " Currency : " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Currency) + " Dealing Instr: " + clsBALCommon.gobjclsFunction.getString(objResp.subOIRequest.SubOIData.Text);
                    }

                    // The popup is shown before the history table refresh. Both run only on the
                    // zero-ErrorId path.
                    gobjfrmBlotter.ShowOIPopUp(strNarrationMsg);

                    clsMain.gobjFrmMdi.gobjfrmBlotter.UpdateHistoryTableForOI();

                }
            }
            catch (Exception ex)
            {
                // Logs exceptions from conversion, the blotter update, narration building or the
                // popup. No message box is shown, and any steps after the failing one are not
                // carried out.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CONSOLE, "MDI", "mobjSocketLayer_TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.NULL);
            }


        }
        #endregion 
    }
}

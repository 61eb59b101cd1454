/*
 * Handles the multi-order form's order replies, custodian lookup and the field setup that depends
 * on the chosen exchange. Socket-layer events deliver raw byte arrays, which are parsed into
 * response structures. Each handler compares the header sequence number with the shared
 * MultiOrdCreateSeqNum and, on a match, stops timerFormUnload; the spread and two-leg error
 * handlers also advance _mlNextRow. SubscribeEvents and UnSubscribeEvents are meant to be called
 * as a pair so each handler is attached once. Changing the exchange clears prices, recomputes the
 * VT or PT start time from per-exchange offsets, rebuilds the PT split fields, resolves a default
 * custodian and reapplies the disc-qty layout.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmMultiOrdCreate : Form
    {
        #region Event Handler
        /// <summary>
        /// To display custodian details in the custodian list window.
        /// </summary>        
        private void ShowCustodianList()
        {
            // One custodian list form is kept on the MDI parent and shared. A new one is built
            // only when none exists or the last one was disposed; otherwise the open one is
            // refreshed and brought forward.
            if (clsMain.gobjFrmMdi.gobjfrmCustodianList == null || clsMain.gobjFrmMdi.gobjfrmCustodianList.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList = new frmCustodianList();
                // Exchange and instrument type are set before Show, so the list already holds them
                // when it opens.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = txtInstrument.Text;
                // SetCustId ignores any callback whose form value is not enumOrderEntry.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.enumOrderEntry;
                // SetCustId is the callback that receives the chosen custodian.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                // With Owner set and Show(this) used, the list is an owned window of this form,
                // not a free-standing one.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Owner = this;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Show(this);
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Exchange = cboExchange.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmCustodianList.InstrumentType = txtInstrument.Text;
                clsMain.gobjFrmMdi.gobjfrmCustodianList.enumForm = clsConstantsEnums.EnumForms.enumOrderEntry;
                // Removing before adding keeps exactly one SetCustId handler from this form on the
                // reused list. Delegates compare equal by target and method, so this -= matches an
                // earlier += and does nothing when there is none. Without it, each reopen would
                // add one more call.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent -= new frmCustodianList.SetCustodianData(SetCustId);
                clsMain.gobjFrmMdi.gobjfrmCustodianList.SetCustodianDataSent += new frmCustodianList.SetCustodianData(SetCustId);
                // Activate brings the existing window forward instead of opening a second list.
                clsMain.gobjFrmMdi.gobjfrmCustodianList.Activate();
            }
        }

        /// <summary>
        /// Used to set the custodian id.
        /// </summary>
        /// <param name="penumForm">denotes enum forms.</param>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            // Callbacks raised for other forms that use the same list are ignored.
            if (penumForm == clsConstantsEnums.EnumForms.enumOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    // The chosen custodian is copied before Close. The shared reference is then
                    // nulled, so the next ShowCustodianList builds a fresh form instead of reusing
                    // a closed one.
                    txtCustId.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
        }

        /// <summary>
        /// To recieve the responses for interactive equity and derivative orders.
        /// </summary>
        /// <param name="data">denotes byte array.</param>
        private void TC_INT_EQU_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {
            try
            {
                // StructureFactory turns the byte array into an OE_RESPONSE, and Twiddle is
                // applied before IntRespHeader.SeqNo is read. SubscribeEvents also wires this
                // handler to the derivative order-entry event, so both kinds of reply are parsed
                // here.
                OE_RESPONSE objResponse = new OE_RESPONSE();
                objResponse = StructureFactory<OE_RESPONSE>.GetStructure(data);
                objResponse.Twiddle();
                // Only the sequence number is used; OrderResponse does the thread switch and the
                // match test.
                OrderResponse(objResponse.IntRespHeader.SeqNo);
            }
            catch (Exception ex)
            {
                // A parse or dispatch failure is logged and swallowed, so the exception does not
                // reach the socket layer; in that case the unload timer keeps running.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                    this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex,
                                    string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                    clsConstantsEnums.EnumRespOutputColor.green,
                                    System.DateTime.Now.ToString(),
                                    clsConstantsEnums.EnumRequestType.request);
            }
        }

        /// <summary>
        /// To recieve the responses for error messages
        /// </summary>
        /// <param name="data">denotes byte array.</param>
        private void TC_INT_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                // Error replies are matched the same way as order-entry replies. A rejection for
                // the pending sequence also stops the unload timer, so either outcome counts as a
                // reply.
                INT_ERRORRESPONCESEND objErrorResp = new INT_ERRORRESPONCESEND();
                objErrorResp = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                objErrorResp.Twiddle();

                OrderResponse(objErrorResp.IntRespHeader.SeqNo);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                      this.Name + " TC_INT_EQU_ORDER_ENTRY_RSP_Recieved", ex,
                                      string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                      clsConstantsEnums.EnumRespOutputColor.green,
                                      System.DateTime.Now.ToString(),
                                      clsConstantsEnums.EnumRequestType.request);
            }
        }

        /// <summary>
        /// To stop the unload timer when the response for the sent order arrives.
        /// </summary>
        /// <param name="sequence">denotes the sequence.</param>
        private void OrderResponse(long sequence)
        {
            // Socket events can arrive off the UI thread. Invoke re-enters this method on the UI
            // thread and blocks the caller until it finishes. The return keeps the off-thread pass
            // from touching the timer.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { OrderResponse(sequence); }));
                return;
            }
            // MultiOrdCreateSeqNum is a shared global holding the sequence this form is waiting
            // for; replies with any other sequence are ignored. Example: with 1042 stored, a reply
            // with SeqNo 1041 leaves the timer running and one with 1042 disables it.
            if (clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum == sequence)
            {
                timerFormUnload.Enabled = false;
            }
        }

        /// <summary>
        /// To subscribe to the events.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Each += adds another handler, so calling this twice without UnSubscribeEvents
                // would run every handler twice per response. The equity and derivative
                // order-entry events share one handler, which parses both as OE_RESPONSE.
                _socketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                _socketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved +=new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                // Spread order-entry and two-leg error events have their own handlers, which also
                // advance _mlNextRow.
                _socketLayer.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_DRV_2L_ERROR_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
            }
            catch (Exception ex)
            {
                // A failure while attaching is only logged; handlers attached before it stay
                // attached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                     @" SubscribeEvents", ex,
                                     string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                     clsConstantsEnums.EnumRespOutputColor.green,
                                     System.DateTime.Now.ToString(),
                                     clsConstantsEnums.EnumRequestType.request);
            }
        }

        /// <summary>
        /// To unsubscribe to the events.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                // Each -= builds a fresh delegate, which still matches the one added in
                // SubscribeEvents because delegate equality uses target and method. This list
                // mirrors SubscribeEvents one for one, so the socket layer keeps no handler that
                // refers to this form.
                _socketLayer.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_ERROR_RSP_Received);
                _socketLayer.TC_INT_DRV_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                _socketLayer.TC_INT_DRV_2L_ERROR_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(TC_INT_DRV_2L_ERROR_RSP_Received);
            }
            catch (Exception ex)
            {
                // As in SubscribeEvents, a failure part-way through is only logged and leaves the
                // remaining handlers attached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                     @" UnSubscribeEvents", ex,
                                     string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                     clsConstantsEnums.EnumRespOutputColor.green,
                                     System.DateTime.Now.ToString(),
                                     clsConstantsEnums.EnumRequestType.request);
            }
        }

        /// <summary>
        /// To recieve the responses for intearctive derivative spread orders.
        /// </summary>
        /// <param name="data">denotes byte array.</param>
        private void TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved(byte[] data)
        {            
            try
            {
                // Unlike the single-leg handlers, the thread switch happens inside the try. The
                // same method is invoked again on the UI thread with the same byte array, and
                // there the else branch does the work.
                if (this.InvokeRequired)
                {
                    // It's on a different thread, so use Invoke.
                    ORSResp objResp = new ORSResp(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved);
                    this.Invoke(objResp, new object[] { data });
                }
                else
                {
                    // The two-leg reply is parsed as OE_RESPONSE_SPREAD_2L, and Twiddle is applied
                    // before the header sequence is compared.
                    OE_RESPONSE_SPREAD_2L objResponse = new OE_RESPONSE_SPREAD_2L();
                    objResponse = StructureFactory<OE_RESPONSE_SPREAD_2L>.GetStructure(data);
                    objResponse.Twiddle();

                    // On a match the timer stops and _mlNextRow moves to the next row index.
                    // Example: _mlNextRow 3 becomes 4 after a matching reply; a reply that does
                    // not match leaves it at 3.
                    if (clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum == objResponse.IntRespHeader.SeqNo)
                    {
                        timerFormUnload.Enabled = false;
                        _mlNextRow = _mlNextRow + 1;
                    }
                   
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this handler's name and not rethrown, so _mlNextRow is
                // left unchanged.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                      @" TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved", ex,
                                      string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                      clsConstantsEnums.EnumRespOutputColor.green,
                                      System.DateTime.Now.ToString(),
                                      clsConstantsEnums.EnumRequestType.request);
            }
        }

        /// <summary>
        /// To recieve the responses for interactive error messages for drv spread orders.
        /// </summary>
        /// <param name="data">denotes byte array.</param>
        private void TC_INT_DRV_2L_ERROR_RSP_Received(byte[] data)
        {
            try
            {
                // Switches to the UI thread the same way as the spread order-entry handler.
                if (this.InvokeRequired)
                {
                    // It's on a different thread, so use Invoke.
                    ORSResp objResp = new ORSResp(TC_INT_DRV_2L_ERROR_RSP_Received);
                    this.Invoke(objResp, new object[] { data });
                }
                else
                {
                    // A two-leg error reply is parsed with the same INT_ERRORRESPONCESEND
                    // structure as single-leg errors.
                    INT_ERRORRESPONCESEND objErrorResp = new INT_ERRORRESPONCESEND();
                    objErrorResp = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                    objErrorResp.Twiddle();
                    // A rejection for the pending sequence advances _mlNextRow just as an
                    // acceptance does, so processing moves past a rejected row instead of waiting
                    // on it.
                    if (clsBALCommon.gobjclsVariable.MultiOrdCreateSeqNum == objErrorResp.IntRespHeader.SeqNo)
                    {
                        timerFormUnload.Enabled = false;
                        _mlNextRow = _mlNextRow + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                      @" TC_INT_DRV_2L_ERROR_RSP_Received", ex,
                                      string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                      clsConstantsEnums.EnumRespOutputColor.green,
                                      System.DateTime.Now.ToString(),
                                      clsConstantsEnums.EnumRequestType.request);
            }
        }
        
        /// <summary>
        /// To chek the out quantity.
        /// </summary>
        /// <param name="oiNumber">denotes order id.</param>
        /// <param name="orderquantity">denotes order quantity</param>
        /// <returns>returns boolean value.</returns> 
        private bool Check_OutQty(double oiNumber,long orderquantity)
        {
            // Returns true only when the quantity still available on the order item covers
            // orderquantity. The available figure starts at 0 and the result at false, so an empty
            // queue or any exception gives false for any positive quantity.
            BlotterQuantity objBlotterQty=new BlotterQuantity();
            double ldecTotalActual = 0;
            bool lblnCheck = false;
            try
            {
               // mobjQueueBulkSlicing is read right after this call, and one entry is dequeued and
               // used, which removes it from the blotter's queue.
               clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantityForSlicingForBulk(oiNumber);
                if (clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Count > 0)
                {
                    objBlotterQty = clsMain.gobjFrmMdi.gobjfrmBlotter.mobjQueueBulkSlicing.Dequeue();
                    int intAlgotype;
                    // An AlgoBoundOI result of "NONALGO" selects the arithmetic on blotter
                    // quantities; any other result takes the figure from GetOIAvailQuantity.
                    // intAlgotype is not read afterwards.
                    if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(oiNumber, false, out intAlgotype) == "NONALGO")
                    {
                        // Available = original − previous − NSE out − BSE out − executed. Example:
                        // 1000 − 200 − 300 − 100 − 100 = 300, so an order of 250 passes and one of
                        // 350 fails.
                        ldecTotalActual = (objBlotterQty.OriginalQuantity) - (objBlotterQty.PreviousQuantity) -
                            (objBlotterQty.NseOutQuantity) - (objBlotterQty.BseOutQuantity) - (objBlotterQty.ExecutedQuantity);
                    }
                    else
                    {
                        ldecTotalActual = clsBALCommon.gobjclsorderBlotter.GetOIAvailQuantity(oiNumber);
                    }
                    
                    
                }
                // Equal quantities pass: an order for exactly the available amount is allowed.
                if (ldecTotalActual >= orderquantity)
                {
                    lblnCheck = true;
                 }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumORS, string.Empty,
                                   this.Name + " Check_OutQty", ex,
                                   string.Empty, clsConstantsEnums.EnumCriticality.minimum,
                                   clsConstantsEnums.EnumRespOutputColor.green,
                                   System.DateTime.Now.ToString(),
                                   clsConstantsEnums.EnumRequestType.request);
            }
            return lblnCheck;
        }

        /// <summary>
        /// used to validate the textboxes.
        /// </summary>
        /// <param name="sender">denotes object.</param>
        /// <param name="e">denotes KeyPressEventArgs.</param>        
        private void Price_KeyPress(object sender, KeyPressEventArgs e)
        {
            // sender is cast to TextBox, so this handler works only on text boxes. For BSP and
            // SSP, a single minus sign is accepted along with digits, the decimal point and
            // backspace; for other buy/sell values, the minus is refused.
            TextBox txt = (TextBox)sender;
            if (txtBuySell.Text == "BSP" || txtBuySell.Text == "SSP")
            {
                // A second '-' is refused. The position of the first is not checked, so one minus
                // anywhere in the text is accepted.
                if (e.KeyChar == '-')
                {
                    if (txt.Text.Contains("-"))
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                }
                else if ((Strings.Asc(e.KeyChar) >= 48 && Strings.Asc(e.KeyChar) <= 57) || (Strings.Asc(e.KeyChar) == 46 || Strings.Asc(e.KeyChar) == 8))
                {
                    // Codes 48–57 are digits, 46 is '.', and 8 is backspace. Once the text holds a
                    // point, a second point is refused. A key is also refused when two decimals
                    // already follow the point, unless the whole text is selected and will be
                    // replaced. Example: "12.34" refuses '5', while "12.3" accepts it.
                    if (txt.Text.Contains("."))
                    {
                        if (e.KeyChar == '.')
                            e.Handled = true;
                        if (txt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2 && txt.SelectedText.Length != txt.Text.Length)
                        {
                            e.Handled = true;
                        }
                        // Backspace overrides the refusals above, so editing is never blocked.
                        if (e.KeyChar == (char)(8))
                        {
                            e.Handled = false;
                        }

                    }
                }
                else
                {
                    // Any other key, letters included, beeps and is dropped.
                    Interaction.Beep();
                    e.Handled = true;
                }
            }  
            else
            {
                // Outside spreads, only digits, '.' and backspace pass, so '-' is rejected here.
                if ((Strings.Asc(e.KeyChar) < 48 || Strings.Asc(e.KeyChar) > 57))
                {
                    if (Strings.Asc(e.KeyChar) != 46 && Strings.Asc(e.KeyChar) != 8)
                    {
                        Interaction.Beep();
                        e.Handled = true;
                    }
                }
                // The decimal rules run even after a refusal above. They can only refuse again or
                // re-allow backspace, and backspace is never refused.
                if (txt.Text.Contains("."))
                {
                    if (e.KeyChar == '.') 
                        e.Handled = true;
                    // At most two decimal places: "5.25" refuses a further digit unless all of the
                    // text is selected.
                    if (txt.Text.Split(new char[] { Convert.ToChar(".") })[1].Length >= 2 && txt.SelectedText.Length != txt.Text.Length)
                    {
                        e.Handled = true;
                    }
                    if (e.KeyChar == (char)(8))
                    {
                        e.Handled = false;
                    }

                }
                
            }
        }

        /// <summary>
        /// Used to handle the SelectedIndexChanged action of the exchange combo box.
        /// </summary>
        /// <param name="sender">denotes object</param>
        /// <param name="e">denotes EventArgs.</param>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable ldtCustList;
            string lstrCustodianId = string.Empty;
            // The three price boxes are cleared and the price combos reloaded, so no price typed
            // under the previous exchange remains.
            txtPrice.Text = "";
            txtPQPrice.Text = "";
            txtPTPrice.Text = "";
            
            
            LoadPriceCombos();

           
            // On tab index 3 the VT start time is now plus the exchange offset in seconds.
            // ExchUserDetail[0] is used for NSE equity, [1] for NSE non-equity, [4] for BSE
            // equity, and [5] for everything else.
            if (tbMultiOrd.SelectedIndex == 3)
            {
                DateTime ldtOrignDateTime = System.DateTime.Now;
                DateTime ldtActivateTime;
                if (cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].ExchOffset);
                }
                else if (cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].ExchOffset);
                }
                else if (cboExchange.Text == "BSE" && txtInstrument.Text == "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].ExchOffset);
                }
                else
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[5].ExchOffset);
                }

                // Example: with an offset of 30 at 10:15:00, the VT start becomes 10:15:30. This
                // tab has no ALL case, so ALL uses index 5.
                dtpVTFromTimeSheet.Value = ldtActivateTime;
               
            }

            // Tab 2 repeats the offset rule for the PT start time and adds an ALL case driven by
            // the user's own exchange.
            if (tbMultiOrd.SelectedIndex == 2)
            {
                DateTime ldtOrignDateTime = System.DateTime.Now;
                // The value starts at now, so the ALL case still has a time when none of its inner
                // tests match; in effect the offset is zero.
                DateTime ldtActivateTime = System.DateTime.Now;
                if (cboExchange.Text == "NSE" && txtInstrument.Text == "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].ExchOffset);
                }
                else if (cboExchange.Text == "NSE" && txtInstrument.Text != "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].ExchOffset);
                }
                else if (cboExchange.Text == "BSE" && txtInstrument.Text == "EQUITY")
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].ExchOffset);
                }
                else if (cboExchange.Text == "ALL")
                {
                    // With ALL, UserExchange picks the index: NSE equity uses 0, NSE futures or
                    // options 1, BSE equity 4, and BSE futures or options 5. coll_FUTURES and
                    // coll_OPTIONS are looked up by the trimmed instrument text.
                    if (clsBALCommon.gobjclsVariable.UserExchange == "NSE" && txtInstrument.Text == "EQUITY")
                    {
                        ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].ExchOffset);
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "NSE" && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                    {
                        ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].ExchOffset);
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE" && txtInstrument.Text == "EQUITY")
                    {
                        ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].ExchOffset);
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange == "BSE" && (clsBALCommon.gobjclsVariable.coll_FUTURES[txtInstrument.Text.Trim()] || clsBALCommon.gobjclsVariable.coll_OPTIONS[txtInstrument.Text.Trim()]))
                    {
                        ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[5].ExchOffset);
                    }
                }
                else
                {
                    ldtActivateTime = ldtOrignDateTime.AddSeconds(RaldeVia.MiraVex.clsVariables.ExchUserDetail[5].ExchOffset);
                }

                dtpPTFromTime.Value = ldtActivateTime;


                // ALL opens the split controls and clears every NSE and BSE quantity and
                // percentage, so a new split is entered. The PT end time is reset to midnight,
                // because parsing a time-only string fills in the current date.
                if (cboExchange.Text == "ALL")
                {
                    gbPTSelection.Enabled = true;
                    gbPTQuantity.Enabled = true;
                    rdbPTQty.Checked = true;
                    txtPTNseQty.Text = "";
                    txtPTBseQty.Text = "";
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                    dtpPTToTime.Value = Convert.ToDateTime("00:00:00");
                }
                else if (cboExchange.Text == "NSE")
                {
                    // A single exchange takes the whole outstanding quantity on its own side, and
                    // the split and percentage groups are locked. Example: with 500 outstanding,
                    // choosing NSE puts 500 in txtPTNseQty and blanks the BSE field.
                    gbPTSelection.Enabled = false;
                    gbPTQuantity.Enabled = false;
                    gbPTPercentage.Enabled = false;
                    txtPTNseQty.Text = txtOutQuantity.Text;
                    txtPTBseQty.Text = "";
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                    rdbPTQty.Checked = true;
                }
                else if (cboExchange.Text == "BSE")
                {
                    gbPTSelection.Enabled = false;
                    gbPTQuantity.Enabled = false;
                    gbPTPercentage.Enabled = false;
                    txtPTNseQty.Text = "";
                    txtPTBseQty.Text = txtOutQuantity.Text;
                    txtPTNsePer.Text = "";
                    txtPTBsePer.Text = "";
                    rdbPTQty.Checked = true;
                }
                // The per-exchange order, percentage and order-count fields are cleared for every
                // exchange choice on this tab.
                txtPTOrdNSE.Text = "";
                txtPTOrdBSE.Text = "";
                txtPTPerNSE.Text = "";
                txtPTPerBSE.Text = "";
                txtPTNoOrdNSE.Text = "";
                txtPTNoOrdBSE.Text = "";
                chkPTAutoGen.Checked = false;
                rdbPTQtyCond.Checked = true;
                // Setting Checked on a radio button that is already checked raises no
                // CheckedChanged. The handler is therefore called directly so its dependent
                // controls are refreshed either way.
                rdbPTQtyCond_CheckedChanged(this,e);

                
            }

            // A default custodian is resolved only when client, exchange and instrument are all
            // filled in. Only the first row returned for the client is read.
            if (txtClientId.Text != "" && cboExchange.Text != "" && txtInstrument.Text != "")
            {
                ldtCustList = clsBALCommon.gobjclsorderBlotter.GetCustList(txtClientId.Text);
                if (ldtCustList != null && ldtCustList.Rows.Count > 0)
                {
                    // With ALL, only EQUITY is resolved, from the NSE equity column. Other
                    // instruments leave the ID empty, so the box is cleared below.
                    if (cboExchange.Text == "ALL")
                    {
                        if (txtInstrument.Text == "EQUITY")
                        {
                            // If the NSE equity custodian is empty, FI clients get "INST" and
                            // others get the settlor of ExchUserDetail[0]. A stored custodian is
                            // replaced by "INST" for FI clients unless UserDefaultCustId is set.
                            if (ldtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                if (ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                {
                                    lstrCustodianId = "INST";
                                }
                                else
                                {
                                    lstrCustodianId = RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].Settlor.ToString();
                                }

                            }
                            else if (ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && !clsBALCommon.gobjclsVariable.UserDefaultCustId)
                            {
                                lstrCustodianId = "INST";
                            }
                            else
                            {
                                lstrCustodianId = ldtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                            }
                        }

                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        if (txtInstrument.Text == "EQUITY")
                        {
                            if (ldtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                if (ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI")
                                {
                                    lstrCustodianId = "INST";
                                }
                                else
                                {
                                    lstrCustodianId = RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].Settlor.ToString();
                                }
                            }
                            else if (ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() == "FI" && !clsBALCommon.gobjclsVariable.UserDefaultCustId)
                            {
                                lstrCustodianId = "INST";
                            }
                            else
                            {
                                lstrCustodianId = ldtCustList.Rows[0]["NSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            // For NSE derivatives, an empty column falls back to settlor 1 for
                            // non-FI clients. An FI client with no stored ID gets nothing, so the
                            // box is cleared.
                            if (ldtCustList.Rows[0]["NSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                if (ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != "FI")
                                {
                                    lstrCustodianId = RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].Settlor.ToString();
                                }
                            }
                            else
                            {
                                lstrCustodianId = ldtCustList.Rows[0]["NSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                    }
                    else if (cboExchange.Text == "BSE")
                    {
                        if (txtInstrument.Text == "EQUITY")
                        {
                            // BSE ignores client type: an empty column falls back to settlor 4 for
                            // equity and settlor 5 otherwise.
                            if (ldtCustList.Rows[0]["BSE_Eq_Custodian_Id"].ToString() == string.Empty)
                            {
                                lstrCustodianId = RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].Settlor.ToString();
                            }
                            else
                            {
                                lstrCustodianId = ldtCustList.Rows[0]["BSE_Eq_Custodian_Id"].ToString();
                            }
                        }
                        else
                        {
                            if (ldtCustList.Rows[0]["BSE_Drv_Custodian_Id"].ToString() == string.Empty)
                            {
                                lstrCustodianId = RaldeVia.MiraVex.clsVariables.ExchUserDetail[5].Settlor.ToString();
                            }
                            else
                            {
                                lstrCustodianId = ldtCustList.Rows[0]["BSE_Drv_Custodian_Id"].ToString();
                            }
                        }
                    }

                    // The resolved ID is shown only when it is not one of the settlor fallbacks
                    // tested here and the choice is not ALL with a non-FI client. In every other
                    // case the box is emptied.
                    if (lstrCustodianId != string.Empty)
                    {
                        if (cboExchange.Text == "BSE" && lstrCustodianId == RaldeVia.MiraVex.clsVariables.ExchUserDetail[4].Settlor.ToString() || lstrCustodianId == RaldeVia.MiraVex.clsVariables.ExchUserDetail[5].Settlor.ToString())
                        {
                            txtCustId.Text = string.Empty;
                        }
                        else if (cboExchange.Text == "NSE" && lstrCustodianId == RaldeVia.MiraVex.clsVariables.ExchUserDetail[0].Settlor.ToString() || lstrCustodianId == RaldeVia.MiraVex.clsVariables.ExchUserDetail[1].Settlor.ToString())
                        {
                            txtCustId.Text = string.Empty;
                        }
                        else if (cboExchange.Text == "ALL" && ldtCustList.Rows[0]["CM_CLIENT_TYPE"].ToString() != "FI")
                        {
                            txtCustId.Text = "";
                        }
                        else
                        {
                            txtCustId.Text = lstrCustodianId;
                        }

                    }
                    else
                    {
                        txtCustId.Text = string.Empty;
                    }

                }
                else
                {
                    // If no customer row is found, the custodian box is cleared.
                    txtCustId.Text = "";
                }

            }

            // Runs on every exchange change, whether or not a custodian was resolved, so the
            // layout follows the current instrument.
            InitializeDiscQtySettings();



        }

        /// <summary>
        /// To initialize discqty settings
        /// </summary>        
        private void InitializeDiscQtySettings()
        {
            // EQUITY shows all four disc-qty group boxes and makes the four absolute fields
            // read-only. Any other instrument hides the groups and leaves ReadOnly as it was.
            if (txtInstrument.Text == "EQUITY")
            {

                txtDQAbsP.ReadOnly = true;
                txtDQAbsPQ.ReadOnly = true;
                txtDQBseAbsPT.ReadOnly = true;
                txtDQNseAbsPT.ReadOnly = true;


                gbDQP.Visible = true;
                gbDQPQ.Visible = true;
                gbDQPT.Visible = true;
                gbDQVT.Visible = true;

            }
            else
            {
                gbDQP.Visible = false;
                gbDQPQ.Visible = false;
                gbDQPT.Visible = false;
                gbDQVT.Visible = false;
            }
        }

        /// <summary>
        /// Used to enable or disable the groupbox percentage.
        /// </summary>
        /// <param name="sender">denotes object</param>
        /// <param name="e">denotes eventargs</param>
        private void rdbPTQty_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck. With ALL, each firing enables the
            // quantity group and disables the percentage group; with other exchanges, the groups
            // are left as they are.
            if (cboExchange.Text == "ALL")
            {
                gbPTQuantity.Enabled = true;
                gbPTPercentage.Enabled = false;
            }
        }
        #endregion
    }
}

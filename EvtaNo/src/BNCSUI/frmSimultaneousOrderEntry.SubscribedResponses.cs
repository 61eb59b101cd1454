/*
 * Handles the socket replies that drive a two-leg order on this form. SubscribeEvents attaches the
 * handlers. The validation and LTP replies first move onto the UI thread, then decode their byte
 * payload into a response structure. They set the flags that btnOk_Click and the rest of the form
 * poll: _DualOEValidationSuccess, _TcpSimOrderDualValidation, _TcpLTPReqSimOrderSameExch and
 * _CheckOrder. They also put the confirm text or the error text into lblErrMsg. EnableAllControls
 * undoes the per-leg locking once a reply is in.
 */
using System;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        /// <summary>
        /// Attaches the handlers UnSubscribeEvents detaches.
        /// </summary>
        public void SubscribeEvents()
        {
            // If one attach throws, the handlers attached before it stay subscribed and the rest
            // are skipped; the error is only logged.
            try
            {
                mobjSocket.TC_INT_SIMUL_ORDER_VALID_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_SIMUL_ORDER_VALID_RESP);
                mobjSocket.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                mobjSocket.TC_INT_ERROR_RSP_Received += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_ERROR_RSP_Received);
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LTP_NETPOSITION_RESP);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLOG, string.Empty, " SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Reply to the dual validation request DualOEValidation sends. Without an error text both
        /// legs' market prices are kept and the order waits for Ctrl to confirm; with one, the
        /// text is shown and OK and Cancel are given back. Either way the wait loop in btnOk_Click
        /// is released.
        /// </summary>
        void mobjSocket_TC_INT_SIMUL_ORDER_VALID_RESP(byte[] data)
        {
            // Invoke runs this same method synchronously on the UI thread, and the return keeps
            // the body from running a second time on the socket thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new ORSResp(mobjSocket_TC_INT_SIMUL_ORDER_VALID_RESP), new object[] { data });
                return;
            }
            try
            {
                SIMUL_OE_RESP response = StructureFactory<SIMUL_OE_RESP>.GetStructure(data);
                response.Twiddle();
                // Trim makes a reply whose error text is only spaces count as a success.
                string errorText = clsBALCommon.gobjclsFunction.getString(response.Error_Message).Trim();
                if (errorText == string.Empty)
                {
                    _DualOEValidationSuccess = true;
                    // Index 0 holds the first leg's price and index 1 the second's, so the reply
                    // must carry at least two price entries.
                    _DualRespFirstLegMktPrice = response.prices[0].LastTradedPrice;
                    _DualRespSecondLegMktPrice = response.prices[1].LastTradedPrice;
                    // _CheckOrder is set only on success; a rejected validation leaves it
                    // unchanged.
                    _CheckOrder = true;
                    lblErrMsg.Text = _confirmOrder;
                    btnOk.Enabled = true;
                    btnCancel.Enabled = true;
                }
                else
                {
                    _DualOEValidationSuccess = false;
                    lblErrMsg.Text = errorText;
                    btnOk.Enabled = true;
                    btnCancel.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLOG, string.Empty, this.Name + " mobjSocket_TC_INT_SIMUL_ORDER_VALID_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
            // This sits outside the try, so a reply that throws while decoding still releases the
            // wait, with _DualOEValidationSuccess left at its earlier value.
            _TcpSimOrderDualValidation = true;
        }

        /// <summary>
        /// Reply to the price-warning LTP request ShowSimOrderPriceWarning sends (sequence 1000):
        /// the reply is marked received and the order waits for Ctrl to confirm.
        /// </summary>
        void mobjSocket_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // A reply that arrives off the UI thread while the form is hidden is dropped
                // without being processed.
                if (!this.Visible)
                    return;
                this.Invoke(new ORSResp(mobjSocket_TC_INT_LTP_NETPOSITION_RESP), new object[] { data });
                return;
            }
            try
            {
                MULTI_SEC_LTP_RESP ltpResp = StructureFactory<MULTI_SEC_LTP_RESP>.GetStructure(data);
                ltpResp.Twiddle();
                // Only the reply tagged 1000 counts, and only while a warning request is
                // outstanding; because the counter is zeroed below, a repeated reply is ignored.
                if (ltpResp.IntRespHeader.SeqNo != 1000 || _NoofPriceWarningRequestSent == 0)
                    return;
                _NoofPriceWarningRequestSent = 0;
                _TcpLTPReqSimOrderSameExch = true;
                // PriceWarningResp lives on clsVariables, so code outside this form also sees that
                // the reply arrived.
                clsVariables.PriceWarningResp = true;
                lblErrMsg.Text = _confirmOrder;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLOG, string.Empty, this.Name + " mobjSocket_TC_INT_LTP_NETPOSITION_RESP", ex, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// Gives back the inputs of one leg (1 or 2) that FillFirstLeg locked while the reply was
        /// awaited.
        /// </summary>
        private void EnableAllControls(int legNo)
        {
            // Leg 1 uses the unsuffixed controls and leg 2 the ones ending in 1. Any legNo other
            // than 1, such as 0 or 2, unlocks the second leg.
            Control[] legControls = legNo == 1
                ? new Control[] { txtCustID, txtClientId, txtDQQty, txtPrice, txtQty, cboOptType, txtStkPrc, mtxtExpDate, cboInstrument, txtOINo, txtSecId, cboBuySell, cboExchange, rdoSentToExch }
                : new Control[] { txtCustID1, txtClientId1, txtDQQty1, txtPrice1, txtQty1, cboOptType1, txtStkPrc1, mtxtExpDate1, cboInstrument1, txtOINo1, txtSecId1, cboBuySell1, cboExchange1, rdoSentToExch1 };
            foreach (Control legControl in legControls)
            {
                legControl.Enabled = true;
            }
            // OK and Cancel are turned back on whichever leg was unlocked.
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
        }
    }
}

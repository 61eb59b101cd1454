/*
 * Handles the bulk-assign form's dealer-list exchange with ORS. Two buttons build an ActiveDealer
 * request from the first OI selected in the blotter, send it, and then disable themselves; socket
 * callbacks later bring back lists, headers or errors. Each callback first checks InvokeRequired
 * and, when called off the UI thread, re-invokes itself through Invoke so that control updates run
 * on the form's thread. The error callbacks decode the byte payload into a structure, append its
 * message to txterror and re-enable both buttons. Cancel detaches two socket events before closing
 * the form and clearing the global reference to it.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAssign : Form
    {
        #region FUNCTION

        /// <summary>
        /// Function to add subscribe the Event when Response data rows received
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocket_TC_INT_RE_DEALER_LIST_RESP(byte[] data)
        {
            try
            {
                // WinForms controls must be used from the thread that created them, so off that
                // thread this method is queued onto it and runs again with the same buffer.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_RE_DEALER_LIST_RESP), new object[] { data });
                }
                else
                {
                    // On the UI thread the raw buffer is handed unchanged to REDealerList.
                    REDealerList(data);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one raised by REDealerList and rethrown through Invoke,
                // is logged as an error here rather than propagated to the socket layer that
                // raised the event.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign", "mobjSocket_TC_INT_RE_DEALER_LIST_RESP", ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR,clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }
        }

        private void mobjSocket_TC_INT_RE_DEALER_LIST_ERROR_RESP(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_RE_DEALER_LIST_ERROR_RESP), new object[] { data });
                }
                else
                {
                    // The new instance is replaced right away by the one GetStructure builds from
                    // the bytes, and Twiddle is called on that decoded structure before any of its
                    // fields are read.
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP _iNT_RE_DEALER_LIST_ERROR_RESP = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP();
                    _iNT_RE_DEALER_LIST_ERROR_RESP = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RE_DEALER_LIST_ERROR_RESP>.GetStructure(data);
                    _iNT_RE_DEALER_LIST_ERROR_RESP.Twiddle();
                    // Messages accumulate: the first one fills the empty box and later ones go on
                    // new lines, so errors A then B read as A, CRLF, B.
                    if (txterror.Text == string.Empty)
                    {
                        txterror.Text = clsBALCommon.gobjclsFunction.getString(_iNT_RE_DEALER_LIST_ERROR_RESP.ErrString);
                    }
                    else
                    {
                        txterror.Text = txterror.Text + "\r\n" + clsBALCommon.gobjclsFunction.getString(_iNT_RE_DEALER_LIST_ERROR_RESP.ErrString);
                    }
                    // Both buttons were disabled when the request was sent, and turning them back
                    // on here lets the user send another request after a failure.
                    btnRuleEngine.Enabled = true;
                    btnActiveDealers.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign", "ActiveDealerListErr", ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }
        }

        private void mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received), new object[] { data });
                }
                else
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND _iNT_ERRORRESPONCESEND = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND();
                    _iNT_ERRORRESPONCESEND = StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_ERRORRESPONCESEND>.GetStructure(data);
                    _iNT_ERRORRESPONCESEND.Twiddle();
                    // The whole decoded structure is logged at information level through
                    // StructureToString before its message is shown.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION,ToString(), "mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received", null, clsBALCommon.gobjclsFunction.StructureToString(_iNT_ERRORRESPONCESEND), clsConstantsEnums.EnumCriticality.INFORMATION, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.ORSSendReq);
                    if (txterror.Text == string.Empty)
                    {
                        txterror.Text = _iNT_ERRORRESPONCESEND.ErrorMessage;
                    }
                    else
                    {
                        txterror.Text = txterror.Text + "\r\n" + _iNT_ERRORRESPONCESEND.ErrorMessage;
                    }
                    // This is the same recovery as the dealer-list error: both buttons come back
                    // on so that a request can be resent.
                    btnActiveDealers.Enabled = true;
                    btnRuleEngine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign", "mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received", ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }
        }

        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP(byte[] data)
        {
            // Unlike the handlers above, the three active-dealer handlers have no try block, so an
            // exception from ActiveDealerList, ActiveDealerListErr or ActiveDealerListHdr is not
            // logged here.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP), new object[] { data });
            }
            else
            {
                ActiveDealerList(data);
            }
        }

        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP), new object[] { data });
            }
            else
            {
                ActiveDealerListErr(data);
            }
        }

        /// <summary>
        /// The header callback forwards to ActiveDealerListHdr on the UI thread in the same way.
        /// </summary>
        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER), new object[] { data });
            }
            else
            {
                ActiveDealerListHdr(data);
            }
        }
        #endregion
        #region EVENT

        private void btnActiveDealers_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click puts a fresh ActiveDealer in the field, so _activeDealer always holds
                // the request built by the most recent click.
                _activeDealer = new ActiveDealer();
                _activeDealer.Exchange = "NSE";
                _activeDealer.Transcode = -7054;
                // Only the first entry of bulkSelectedOis is read, and its snapshot alone decides
                // the segment for the whole bulk request.
                int iOI_ID = clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[0].ToString());
                BlotterSnapShot BlotterdrCurrentRow = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(iOI_ID);
                // Any instrument type other than the exact string EQUITY maps to segment D.
                if (BlotterdrCurrentRow.InstrumentType == "EQUITY")
                {
                    _activeDealer.Segment = "E";
                }
                else
                {
                    _activeDealer.Segment = "D";
                }
                // Forward outcomes send flag A and amend outcomes send flag D; for any other
                // OIValues, DrvFlag is not assigned and keeps whatever a new ActiveDealer starts
                // with.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETIONFORWARD || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.FAILEDFORWARD)
                {
                    _activeDealer.DrvFlag = "A";
                }
                else if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.COMPLETIONAMEND || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.FAILEDAMEND)
                {
                    _activeDealer.DrvFlag = "D";
                }
                // This query is not narrowed to one security or client, unlike the rule-engine
                // request below.
                _activeDealer.SecurityId = string.Empty;
                _activeDealer.ClientId = string.Empty;
                _activeDealer.DealerId = mlDealerId;
                // The buttons are disabled only after SendDataToOrs returns, so if building or
                // sending the request throws, they stay enabled.
                clsMain.gobjFrmMdi.SendDataToOrs(_activeDealer.SendDealerRequest());
                btnRuleEngine.Enabled = false;
                btnActiveDealers.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign-btnOk_Click", string.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }

        }

        private void btnRuleEngine_Click(object sender, EventArgs e)
        {
            try
            {
                _activeDealer = new ActiveDealer();
                _activeDealer.Exchange = "NSE";
                // Transcode -7050 is what separates this request from the -7054 one sent by the
                // active-dealers button, and the exchange and dealer are set the same way.
                _activeDealer.Transcode = -7050;
                int iOI_ID = clsBALCommon.gobjclsFunction.ConvertToInt(clsMain.gobjFrmMdi.gobjfrmBlotter.bulkSelectedOis[0].ToString());
                BlotterSnapShot BlotterdrCurrentRow = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(iOI_ID);

                // Here DrvFlag follows the instrument type instead of OIValues: EQUITY gives
                // segment E with flag N, and anything else gives D with Y.
                if (BlotterdrCurrentRow.InstrumentType == "EQUITY")
                {
                    _activeDealer.Segment = "E";
                    _activeDealer.DrvFlag = "N";
                }
                else
                {
                    _activeDealer.Segment = "D";
                    _activeDealer.DrvFlag = "Y";
                }
                // This request carries the security and client of the first selected OI.
                _activeDealer.SecurityId = BlotterdrCurrentRow.SecurityId;
                _activeDealer.ClientId = BlotterdrCurrentRow.OIB_CLIENT_ID;
                _activeDealer.DealerId = mlDealerId;
                clsMain.gobjFrmMdi.SendDataToOrs(_activeDealer.SendDealerRequest());
                btnRuleEngine.Enabled = false;
                btnActiveDealers.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign-btnOk_Click", string.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Only these two events are detached here, and because that happens before Close,
                // a later error for either one is no longer routed to this form.
                mobjSocket.TC_INT_LOCAL_OI_ERROR_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_LOCAL_OI_ERROR_RESP_Received);
                mobjSocket.TC_INT_RE_DEALER_LIST_ERROR_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_RE_DEALER_LIST_ERROR_RESP);
                // The form is closed through the MDI form's global reference, and that reference
                // is then set to null so that nothing keeps pointing at the closed form.
                clsMain.gobjFrmMdi.gobjfrmBulkAssign.Close();
                clsMain.gobjFrmMdi.gobjfrmBulkAssign = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WORKSTATION, "frmBulkAssign-btnCancel_Click", string.Empty, ex, String.Empty, clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.WorkStation);
            }
        }
        #endregion
    }
}

/*
 * Handles the close button of the bulk order entry form, with one teardown path for plain bulk
 * entry and another when the form was opened from portfolio order entry. Both paths close the
 * form, unsubscribe its events and reset shared portfolio and bulk square-off flags. The portfolio
 * path also detaches its socket handlers, deletes offline portfolio orders and resets the bulk
 * serial number.
 */
using RaldeVia.MiraVex;
using System;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry : Form
    {
        #region Button Events
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                if (!IsFromPortfolioOrderEntry)
                {                    
                    Close();
                    UnSubscribeEvents();

                    // Each sibling form held by the MDI parent may be null, so each one is checked
                    // before its bulk flag is cleared.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = false;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.IsBulkOrderEntry = false;
                    }
                    if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.IsBulkOrderEntry = false;
                    }
                    // These flags sit on a shared global object rather than on the form, so they
                    // are cleared here explicitly.
                    clsBALCommon.gobjclsVariable.reverseportfolio = false;
                    clsBALCommon.gobjclsVariable.addmodifyportfolio = false;
                    clsBALCommon.gobjclsVariable.viewPortfolioOrders = false;
                    clsBALCommon.gobjclsVariable.gbBulkSqrOff = false;
                }
                else
                {
                    // On this path only the equity order entry form has its flag cleared, and the
                    // derivative and spread forms are left unchanged.
                    if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmOrderEntry.IsBulkOrderEntry = false;
                    }
                    if (IsFromPortfolioOrderEntry)
                    {
                        IsFromPortfolioOrderEntry = false;
                        // Removal with new delegate instances works because delegates are matched
                        // by target and method.
                        mobjSocket.TC_INT_PORTFOLIO_SECURITY_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_PORTFOLIO_SECURITY_RESP);
                        mobjSocket.TC_INT_BASKET_ORDER_REQ_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_BASKET_ORDER_REQ_Recieved);
                    }
                    //To Delete the offline orders of portfolio.
                    string strSQL = "delete FROM equity_orders_offline WHERE ORDO_portfolio_flg ='P'";
                    // The query has no other filter, so it deletes every offline order whose
                    // portfolio flag is 'P'.
                    clsBALCommon.gobjclsFunction.CommonDatabaseQuery(strSQL);                    
                    clsVariables.gblSrNoForBulkOrder = 0;
                    Close();
                    UnSubscribeEvents();
                    clsBALCommon.gobjclsVariable.reverseportfolio = false;
                    clsBALCommon.gobjclsVariable.addmodifyportfolio = false;
                    clsBALCommon.gobjclsVariable.viewPortfolioOrders = false;
                    portfoliochange = false;
                    // Clearing these leaves this form instance with no portfolio selected.
                    clientportfolio = string.Empty;
                    clsBALCommon.gobjclsVariable.viewPortfolioOrders = false;
                    clsBALCommon.gobjclsVariable.gbBulkSqrOff = false;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so a failure part-way leaves the later
                // reset steps unrun.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ProceedWithoutStop,
                         string.Empty, "frmBulkOrderEntry_btnClose_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red,
                               DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.Logging);
            }
        }
        #endregion
    }
}

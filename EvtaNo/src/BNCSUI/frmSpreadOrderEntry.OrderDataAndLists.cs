/*
 * Fills the spread order entry form from one or two order snapshots, decides which controls stay
 * editable, loads the exchange, side and instrument lists, and connects the form to the shared
 * client, custodian and security search windows. The one-snapshot PopulateOrderData copies a
 * single instrument into both legs and reads both expiries from a lookup. The two-snapshot
 * overload fills each leg from its own snapshot and sets the sides from a spread code. Both map
 * the pro/client code to a label, pick the order quantity from the outstanding quantity or the
 * minimum lot, and in modify mode relabel the main button "Modify". The search windows live in
 * fields on the main MDI form: this form tags them with SPREAD_ORDER_ENTRY and hooks its handlers,
 * and SetClient and SetCustId close the window and null the field so the next search builds a
 * fresh one.
 */
#region Namespace Inclusion
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using InteractiveLib = RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer;
using System.Linq;
#endregion

namespace EvtaNo.BNCSUI
{    
    public partial class frmSpreadOrderEntry : Form
    {   
        #region populate order entry form with value
        /// <summary>
        /// Fills both legs from one snapshot: instrument, security id, strike price and option type
        /// go to leg one and leg two alike, and only the expiry dates differ per leg. Any
        /// exception, such as an empty proCli or a null OINo, is caught and logged, so the form can
        /// be left partly filled.
        /// </summary>
        public void PopulateOrderData(OrderSnapshot mobjOrderSnapshot)
        {
            try
            {
                cboExchange.Text = mobjOrderSnapshot.exch;
                cboInstrument.Text = mobjOrderSnapshot.instrument;
                cboInstrument1.Text = mobjOrderSnapshot.instrument;
                txtSecId.Text = mobjOrderSnapshot.securityId;
                txtSecId1.Text = mobjOrderSnapshot.securityId;
                // Only the first row of the returned table is read: column 0 is the near-leg
                // expiry and column 1 the far-leg expiry. With no rows, both expiry boxes keep
                // whatever text they already had.
                DataTable dtblExpiryMasterData = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(mobjOrderSnapshot.securityId, mobjOrderSnapshot.instrument,mobjOrderSnapshot.expDt,true);
                if(dtblExpiryMasterData.Rows.Count>0)
                {
                    // Convert.ToDateTime parses the cell text with the current culture, and the
                    // result is shown as a two-digit day, abbreviated month name and four-digit
                    // year.
                    txtExpDt.Text = Convert.ToDateTime(dtblExpiryMasterData.Rows[0][0].ToString()).ToString("dd MMM yyyy");
                    txtExpDt1.Text = Convert.ToDateTime(dtblExpiryMasterData.Rows[0][1].ToString()).ToString("dd MMM yyyy");
                } 
                txtStkPrc.Text = mobjOrderSnapshot.strPrice;
                txtStkPrc1.Text = mobjOrderSnapshot.strPrice;
                cboOptType.Text = mobjOrderSnapshot.opt;
                cboOptType1.Text = mobjOrderSnapshot.opt;
                // This quantity is only a starting value; outside modify mode it is replaced
                // further down by the minimum lot or the outstanding quantity.
                txtQty1.Text = mobjOrderSnapshot.quantity;
                txtPrice1.Text = mobjOrderSnapshot.price;
                // "NC" is shown as "CLI" and any other code as it stands; the block below can
                // still change this label once the client's stored type is known.
                if (mobjOrderSnapshot.proCli == "NC")
                {
                    cboProCli.Text = "CLI";
                }
                else
                {
                    cboProCli.Text = mobjOrderSnapshot.proCli;
                }
                // proCli must be non-empty, or Substring throws and the catch below logs it. This
                // branch covers any code starting with "C" (such as "CLI"), "FI" and "NC". Here the
                // label is worked out again from the client's stored type, so the text set just
                // above can change.
                if (mobjOrderSnapshot.proCli.Substring(0, 1) == "C" || mobjOrderSnapshot.proCli == "FI" || mobjOrderSnapshot.proCli == "NC")
                {
                    // Only a stored type of "FI" or "NC" changes the label; any other result keeps
                    // the text chosen above. For example, proCli "C" with a stored type of "FI"
                    // ends up shown as "FI".
                    string ClientType = clsBALCommon.gobjclsValidation.GetClientType(mobjOrderSnapshot.clientId);
                    if (ClientType == "FI")
                    {
                        cboProCli.Text = "FI";
                    }
                    else if (ClientType == "NC")
                    {
                        cboProCli.Text = "CLI";
                    }
                }
                else if (mobjOrderSnapshot.proCli.Substring(0, 1) == "W")
                {
                    //do nothing
                }
                else
                {
                    // Any code other than C*, FI, NC or W* is shown as PRO. The client id is then
                    // replaced by its account code before it is written to txtClientId.
                    cboProCli.Text = "PRO";
                    // The snapshot's clientId is overwritten here, so the line below writes the
                    // account code rather than the original id for PRO orders.
                    mobjOrderSnapshot.clientId = clsBALCommon.gobjclsValidation.GetAccCode(mobjOrderSnapshot.clientId);
                }
                txtClientId.Text = mobjOrderSnapshot.clientId;
                cboProduct.Text = mobjOrderSnapshot.product;

                //Defect ID - 51190   
                if (mobjOrderSnapshot.custId != null)
                {
                    txtCustID.Text = mobjOrderSnapshot.custId;
                }
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.remark))
                {
                    txtRemark.Text = mobjOrderSnapshot.remark;
                }

                txtOINo.Text = mobjOrderSnapshot.OINo;
                // A blank or whitespace-only OI number sets HandleInst to '0'; otherwise the
                // snapshot's own HandleInst is used. A null OINo throws here and ends in the catch
                // below.
                if (mobjOrderSnapshot.OINo.Trim().Length == 0)
                    HandleInst = '0';
                else
                    HandleInst = mobjOrderSnapshot.HandleInst;

                // Runs after txtClientId is set, because it validates that text and may overwrite
                // txtCustID with the custodian looked up for this client, replacing the custId
                // copied above.
                PopulateClientDetails();
                // The outstanding quantity is worked out on every call but is used only outside
                // modify mode.
                double dOutstandingQty = CalcOutstdExecQtyForOEForm();
                if (mobjSpreadOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    // With UserOrdQty equal to 1 the quantity comes from MinMktLotPopulation; any
                    // other setting puts the outstanding quantity into txtQty1 in its default
                    // number format.
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                        MinMktLotPopulation();
                    else
                        txtQty1.Text = dOutstandingQty.ToString();
                }
                
                //Defect id 69156 : Retain checkbox not displayed if order is placed on separate session and user clicks see more from order book
                if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    // Retain is shown only for a new order that has no OI number; modify mode, or
                    // any text in txtOINo (set just above from the snapshot), hides it.
                    chkRetain.Visible = false;
                }
                else if (txtOINo.Text != string.Empty)
                {
                    chkRetain.Visible = false;
                }
                else
                {
                    chkRetain.Visible = true;
                }

                // Focus goes to the quantity box before the order type is set, so that box is
                // where the user starts typing.
                txtQty1.Focus();
                cboOrdType.Text = mobjOrderSnapshot.ordType;
                if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    // Only modify mode relabels the button; ClearControls sets it back to "Buy".
                    btnBuy.Text = "Modify";
                }
            }
            catch (Exception ex)
            {
                // The exception goes to the terminal log as a severe error and is not rethrown, so
                // the caller gets no signal that the form was only partly filled.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmOrderEntryDrv-PopulateOrderData", "Exception", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }

        //OrderBasket & DayNet enhancement - retrieves the Order details and display it for revising the order
        public void PopulateOrderData(OrderSnapshot mobjOrderSnapshot, OrderSnapshot mobjOrderSnapshot1)
        {
            // Fills leg one from mobjOrderSnapshot and leg two from mobjOrderSnapshot1 for
            // instrument, security id, expiry, strike price and option type; every other field,
            // including side, client, product, price and OI number, comes from the first snapshot
            // only.
            try
            {
                // The order type box receives the spread code held in buySell, for example "BSP",
                // and the switch below turns that code into the two leg sides.
                cboOrdType.Text = mobjOrderSnapshot.buySell;

                // "BSP" makes leg one SELL and leg two BUY, "SSP" makes leg one BUY and leg two
                // SELL; any other code leaves both side boxes unchanged.
                switch (mobjOrderSnapshot.buySell)
                {
                    case "BSP":
                        cboBuySell.Text = "SELL";
                        cboBuySell1.Text = "BUY";
                        break;
                    case "SSP":
                        cboBuySell.Text = "BUY";
                        cboBuySell1.Text = "SELL";
                        break;
                }

                cboExchange.Text = mobjOrderSnapshot.exch;
                cboOC.Text = mobjOrderSnapshot.oc;
                cboOC1.Text = mobjOrderSnapshot.oc;
                cboUV.Text = mobjOrderSnapshot.uv;
                cboUV1.Text = mobjOrderSnapshot.uv;
                cboInstrument.Text = mobjOrderSnapshot.instrument;
                cboInstrument1.Text = mobjOrderSnapshot1.instrument;
                txtSecId.Text = mobjOrderSnapshot.securityId;
                txtSecId1.Text = mobjOrderSnapshot1.securityId;

                // Each expiry is parsed only when it has text, so a null or empty expiry leaves
                // that leg's box with its previous value instead of throwing.
                if (mobjOrderSnapshot.expDt != null && mobjOrderSnapshot.expDt != string.Empty)
                    txtExpDt.Text = Convert.ToDateTime(mobjOrderSnapshot.expDt).ToString("dd MMM yyyy");

                if (mobjOrderSnapshot1.expDt != null && mobjOrderSnapshot1.expDt != string.Empty)
                    txtExpDt1.Text = Convert.ToDateTime(mobjOrderSnapshot1.expDt).ToString("dd MMM yyyy");

                txtStkPrc.Text = mobjOrderSnapshot.strPrice;
                txtStkPrc1.Text = mobjOrderSnapshot1.strPrice;
                cboOptType.Text = mobjOrderSnapshot.opt;
                cboOptType1.Text = mobjOrderSnapshot1.opt;
                txtQty1.Text = mobjOrderSnapshot.quantity;

                // Outside modify mode MinMktLotPopulation runs before minLot is read on the next
                // line, which is the default quantity when no OI number applies.
                if (mobjSpreadOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                    MinMktLotPopulation();

                double dOutstandingQty = minLot;

                BlotterQuantity blotterQuantity = new BlotterQuantity();
                // Only an OI number that converts to a non-zero value leads to the blotter lookup;
                // in that case the outstanding quantity from CalcOutstdExecQtyForOEForm replaces
                // the minLot default.
                if (((clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.OINo) != 0) && (mobjOrderSnapshot.OINo != null)))
                {
                    double dOINo = 0;
                    // TryParse leaves dOINo at 0 when the text can't be parsed as a double.
                    double.TryParse(mobjOrderSnapshot.OINo, out dOINo);
                    blotterQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(dOINo);
                    // The blotter quantity for this OI number is stored in BlotterQty before the
                    // outstanding quantity is computed on the next line.
                    BlotterQty = blotterQuantity;
                    dOutstandingQty = CalcOutstdExecQtyForOEForm();
                }

                // Same quantity rule as the one-snapshot overload; with UserOrdQty equal to 1,
                // MinMktLotPopulation runs a second time here, after the blotter lookup.
                if (mobjSpreadOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                    if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                        MinMktLotPopulation();
                    else
                        txtQty1.Text = dOutstandingQty.ToString();

                // msfilledQty takes the snapshot quantity as a number in every mode, even when
                // txtQty1 was just replaced by the minimum lot or outstanding quantity.
                msfilledQty = clsBALCommon.gobjclsFunction.ConvertToDouble(mobjOrderSnapshot.quantity);
                txtPrice1.Text = mobjOrderSnapshot.price;
                if (mobjOrderSnapshot.instrument != null)
                {
                    // The segment code for the instrument sets the decimal places of the price:
                    // "D" formats to 2 places, "F" to 4, and any other segment leaves the price
                    // text as it came.
                    if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "D")
                    {
                        txtPrice1.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtPrice1.Text.ToString(), 2);
                    }
                    else if (clsBALCommon.gobjclsVariable.GetSegment[mobjOrderSnapshot.instrument.ToString()] == "F")
                    {
                        txtPrice1.Text = clsBALCommon.gobjclsFunction.Moneyformat(txtPrice1.Text.ToString(), 4);
                    }
                }
                // The stored code is shown as it is; only modify mode below maps it to FI, CLI or
                // PRO.
                cboProCli.Text = mobjOrderSnapshot.proCli;

                //convert client id in proper format.
                if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                    // Matching here is exact: only "C" reaches the client-type lookup and only "W"
                    // is left alone, while any other code, "FI" included, is shown as PRO and the
                    // client id is replaced by its account code.
                    if (mobjOrderSnapshot.proCli == "C")
                    {
                        string ClientType = clsBALCommon.gobjclsValidation.GetClientType(txtClientId.Text);
                        if (ClientType == "FI")
                        {
                            cboProCli.Text = "FI";
                        }
                        else if (ClientType == "NC")
                        {
                            cboProCli.Text = "CLI";
                        }
                    }
                    else if (mobjOrderSnapshot.proCli == "W")
                    {
                        //do nothing
                    }
                    else
                    {
                        cboProCli.Text = "PRO";
                        txtClientId.Text = clsBALCommon.gobjclsValidation.GetAccCode(txtClientId.Text);
                    }
                }

                //Defect id 69156 : Retain checkbox not displayed if order is placed on separate session and user clicks see more from order book
                if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    chkRetain.Visible = false;
                }
                else if (txtOINo.Text != string.Empty)
                {
                    chkRetain.Visible = false;
                }
                else
                {
                    chkRetain.Visible = true;
                }
                
                // Outside modify mode the client id is shown as stored, with no PRO mapping; this
                // overload does not call PopulateClientDetails.
                if (mobjSpreadOrder.orderMode != clsOrderEntry.EnumOrderMode.MODIFY)
                    txtClientId.Text = mobjOrderSnapshot.clientId;
                cboProduct.Text = mobjOrderSnapshot.product;

                // Unlike the one-snapshot overload, an empty custId is skipped here, so the
                // custodian box keeps its earlier text.
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.custId))
                {
                    txtCustID.Text = mobjOrderSnapshot.custId;
                }
                if (!string.IsNullOrEmpty(mobjOrderSnapshot.remark))
                {
                    txtRemark.Text = mobjOrderSnapshot.remark;
                }
                txtOINo.Text = mobjOrderSnapshot.OINo;
                // Same rule as the one-snapshot overload: a blank OI number gives HandleInst '0',
                // and a null one throws into the catch below.
                if (mobjOrderSnapshot.OINo.Trim().Length == 0)
                    HandleInst = '0';
                else
                    HandleInst = mobjOrderSnapshot.HandleInst;
                // The order of these two calls matters: EnableDisable(true) first turns everything
                // on, then DisableFieldsForModify(false) turns the identity fields off. After
                // both, txtPrice1, txtQty1, txtRemark (unless the user type is 'W') and the
                // Modify, Cancel and KYM buttons stay enabled. Swapping the calls would leave
                // every field editable.
                if (mobjSpreadOrder.orderMode == clsOrderEntry.EnumOrderMode.MODIFY)
                {
                    EnableDisable(true);
                    DisableFieldsForModify(false);
                    btnBuy.Text = "Modify";
                }
                else
                {
                    EnableDisable(true);
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, the same as the one-snapshot overload; this catch also
                // receives the exceptions that EnableDisable and DisableFieldsForModify rethrow.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmOrderEntryDrv-PopulateOrderData", "Exception", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }
        //distableFiledsForModify is introduced to rectify the bug 69934; 
        //field enable/disabling is called in PopulateOrderData method, earlier it is calling in EnableDisable, 
        //in PopulateOrderData method its being overwritten by front end service
        private void EnableDisable(bool enable)
        {
            // Sets Enabled on the main entry controls and buttons to the one flag, with two
            // user-type exceptions: for OPERATOR_SPEEDEX_USER the pro/client box and client id are
            // always disabled, and for user type 'W' txtRemark is left as it was. The leg-two
            // instrument, strike price, option type, side, OC/UV boxes and txtCustID are not
            // touched.
            try
            {
                cboExchange.Enabled = enable;
                cboInstrument.Enabled = enable;
                txtSecId.Enabled = enable;
                txtSecId1.Enabled = enable;
                txtExpDt.Enabled = enable;
                txtExpDt1.Enabled = enable;
                cboOrdType.Enabled = enable;
                if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)// SpeedExUserForImportTrade
                {
                    cboProCli.Enabled = enable;
                    txtClientId.Enabled = enable;
                }
                else
                {
                    cboProCli.Enabled = false;
                    txtClientId.Enabled = false;
                }
                cboProduct.Enabled = enable;
                txtOINo.Enabled = enable;

                txtPrice1.Enabled = enable;
                txtQty1.Enabled = enable;

                // UserType is compared with the character 'W', so remarks keep their current
                // Enabled state for that user type whatever flag is passed.
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    txtRemark.Enabled = enable;
                cboOrdTerm.Enabled = enable;
                btnBuy.Enabled = enable;
                btnCancel.Enabled = enable;
                btnKYM.Enabled = enable;
            }
            catch
            {
                // A bare throw rethrows with the original stack trace, so the failure reaches the
                // caller's catch in PopulateOrderData.
                throw;
            }
        }

        private void DisableFieldsForModify(bool enable)
        {
            // Called with false in modify mode after EnableDisable(true). txtPrice1, txtQty1 and
            // txtRemark are not in this list, so they keep the state EnableDisable gave them.
            // txtCustID changes only for users whose type is not 'W'.
            try{
                //Order Modify Enhancement - Allows only pending quantity, Price and remarks to be modified
                cboExchange.Enabled = enable;
                cboInstrument.Enabled = enable;
                txtSecId.Enabled = enable;
                txtSecId1.Enabled = enable;
                txtExpDt.Enabled = enable;
                txtExpDt1.Enabled = enable;
                txtStkPrc.Enabled = enable;
                cboOrdType.Enabled = enable;
                cboProCli.Enabled = enable;
                txtClientId.Enabled = enable;
                cboProduct.Enabled = enable;
                txtOINo.Enabled = enable;
                cboOrdType.Enabled = enable;
                cboOrdTerm.Enabled = enable;
                if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    txtCustID.Enabled = enable;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region populate combo control
        private void PopulateExchange()
        {
            // Clearing first keeps repeated calls from adding duplicates; "NSE" is the only entry
            // and is selected at once.
            cboExchange.Items.Clear();
            cboExchange.Items.Add("NSE");
            cboExchange.SelectedIndex = 0;
        }

        private void PopulateBuySell()
        {
            // PopulateSide takes its target by ref as object, so each side box is assigned to an
            // object variable first; the same variable is reused for the leg-two box.
            object cboBSForValidation = cboBuySell;
            clsBALCommon.gobjclsFunction.PopulateSide(ref cboBSForValidation, false);
            cboBSForValidation = cboBuySell1;
            clsBALCommon.gobjclsFunction.PopulateSide(ref cboBSForValidation, false);
        }
        private void PopulateInstrumentType()
        {
            // mstrExchange stays empty, so the exchange condition LIKE '%' matches every exchange,
            // and only instrument ids starting with "FUT" are returned. Both values in the query
            // are local constants.
            string strQuery = string.Empty;
            string mstrExchange = string.Empty;
            string strInstrument = "FUT";
            try
            {

                strQuery = "select distinct INS_INSTRUMENT_ID from INSTRUMENT_MASTER where INS_EXCH_ID like '" + mstrExchange + "%' ";
                strQuery = strQuery + " and INS_INSTRUMENT_ID like '" + strInstrument + "%' ";
                DataTable dtblInstrument = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                // A null table leaves both lists untouched; an empty one clears them and selects
                // nothing.
                if (dtblInstrument != null)
                {
                    cboInstrument.Items.Clear();
                    cboInstrument1.Items.Clear();
                    if (dtblInstrument.Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dtblInstrument.Rows.Count; iRow++)
                        {
                            cboInstrument.Items.Add(dtblInstrument.Rows[iRow][0]);
                            cboInstrument1.Items.Add(dtblInstrument.Rows[iRow][0]);
                        }
                    }
                    if (cboInstrument.Items.Count > 0)
                    {
                        cboInstrument.SelectedItem = cboInstrument.Items[0];
                        // Leg two starts on the same instrument as leg one, the first row the
                        // query returned.
                        cboInstrument1.SelectedItem = cboInstrument.SelectedItem;
                    }
                }
            }
            catch(Exception Ex)
            {
                // Logged and not rethrown, so a failed query leaves the instrument lists as they
                // were before the call or cleared.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG,Ex);
            }
        }

        #endregion

        #region Client List,CustID,Securities List

        private void ShowClientList()
        {
            // One client search window is shared through the MDI form. When none exists, one is
            // created, owned by the MDI form, tagged for this form, given the trimmed client id
            // and shown. When one exists, it is retagged, given the current id and activated. Each
            // call on an existing window adds another SetClient subscription, but SetClient nulls
            // the shared field, so any further handlers in the same event find it null and do
            // nothing.
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY;
                    // The enumForm tag is what SetClient checks, so callbacks from a window tagged
                    // for another form are ignored.
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_ShowClientList", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }

        /// <summary>
        /// Invokes When frmClientList Button ok Clicked by eachform while user click client search button.        
        /// <param name="enumForm">active form tag</param>
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Needs both this form's tag and a live window. The chosen id is copied,
                // PopulateClientDetails runs again so validation and custodian lookup use the new
                // id, and the window is closed and its field nulled so the next search creates a
                // new one.
                if (penumForm == clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY && clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    PopulateClientDetails();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_SetClient", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }

        /// <summary>
        /// Invokes When frmCustodian List Button ok Clicked by eachform while user click client search button.        
        /// <param name="enumForm">active form tag</param>
        /// </summary>
        private void SetCustId(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Same tag and live-window check as SetClient. Only the custodian text is copied
                // before the window is closed and its field nulled; client details are not
                // reloaded.
                if (penumForm == clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY && clsMain.gobjFrmMdi.gobjfrmCustodianList != null)
                {
                    txtCustID.Text = clsMain.gobjFrmMdi.gobjfrmCustodianList.Custodian;
                    clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
                    clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_SetCustId", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }

        public void ShowForm(clsConstantsEnums.EnumOrderSide buysell)
        {
            // BUY_SIDE_PASSIVE sets "BSP" and SELL_SIDE_PASSIVE sets "SSP"; any other side leaves
            // the order type as it was. ClearControls does not clear cboOrdType's text, so the
            // code set here survives the reset below.
            if (buysell == clsConstantsEnums.EnumOrderSide.BUY_SIDE_PASSIVE)
                cboOrdType.Text = "BSP";
            else if (buysell == clsConstantsEnums.EnumOrderSide.SELL_SIDE_PASSIVE)
                cboOrdType.Text = "SSP";
            this.BringToFront();
            GetEmptyForm();
        }

        private void GetEmptyForm()
        {
            ClearControls();
        }
        private void ClearControls()
        {
            // Turns back on most of the controls that DisableFieldsForModify switches off
            // (txtStkPrc, cboOrdTerm and txtCustID are not included) and restores the "Buy" label.
            // Only text boxes are blanked; the combo boxes and the strike price keep their current
            // values.
            cboExchange.Enabled = true;
            cboInstrument.Enabled = true;
            txtSecId.Enabled = true;
            txtSecId1.Enabled = true;
            cboProCli.Enabled = true;
            txtClientId.Enabled = true;
            cboProduct.Enabled = true;
            txtOINo.Enabled = true;
            txtExpDt.Enabled = true;
            txtExpDt1.Enabled = true;
            cboOrdType.Enabled = true;
            btnBuy.Text = "Buy";
            txtSecId.Text = string.Empty;
            txtSecId1.Text = string.Empty;
            txtQty.Text = string.Empty;
            txtPrice.Text = string.Empty;
            txtQty1.Text = string.Empty;
            txtPrice1.Text = string.Empty;
            txtExpDt.Text = string.Empty;
            txtExpDt1.Text = string.Empty;
            txtOINo.Text = string.Empty;
            txtRemark.Text = string.Empty;
            txtClientId.Text = string.Empty;
            txtCustID.Text = string.Empty;
        }

        private void PopulateClientDetails()
        {
            try
            {
                // An empty client id skips validation and leaves ClientExist true, so the client
                // type and custodian lookups still run, with an empty id. A failed validation
                // shows the returned message, or a default one when none is returned, and
                // re-enables the client id box for correction.
                lblErrMsg.Text = "";
                bool ClientExist = true;
                bool ValidClient = false;
                string strValidationMsg = string.Empty;
                if (txtClientId.Text != string.Empty)
                {
                    ValidClient = clsBALCommon.gobjclsValidation.Client_Validation(txtClientId.Text.Trim(), "CLI", ref strValidationMsg);
                    if (!ValidClient && strValidationMsg != string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrMsg.Text = strValidationMsg;
                        ClientExist = false;
                    }
                    else if (!ValidClient && strValidationMsg == string.Empty)
                    {
                        txtClientId.Enabled = true;
                        lblErrMsg.Text = "Please enter a valid client id";
                        ClientExist = false;
                    }
                }

                if (ClientExist)
                {
                    string strClientType = string.Empty;
                    strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());
                    // Only client type "NR" reloads the product list, using the NRI privileges for
                    // "D", the current exchange and the leg-one side; any other type leaves the
                    // product list as it is.
                    if (strClientType == "NR")
                    {
                        InteractiveLib.InteractiveStructure.ProductPrivilage nriPrivileges = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                        clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, nriPrivileges, cboInstrument.Text.ToString(),cboBuySell.Text.Trim(),cboExchange.Text.Trim(), strClientType);
                    }

                    //Get the Custodian/Institutional Trade TM Account No. If client is PMC, else it will be kept empty.
                    string strCustodian = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange.Text, cboInstrument.Text, txtClientId.Text.Trim());
                    // An empty custodian result leaves txtCustID with its current text; the box is
                    // cleared only in the invalid-client branch below.
                    if (strCustodian != string.Empty)
                    {
                        txtCustID.Text = strCustodian;
                    }
                }
                else
                {
                    txtCustID.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmOrderEntryDrv-PopulateClientDetails", "Exception", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }

        }

        /// <summary>
        /// Shows form to search security details
        /// </summary>        
        private void ShowSecurityList()
        {
            try
            {
                // Same shared-window pattern as ShowClientList. The search gets exchange, leg-one
                // security id as the symbol and the instrument; strike price, expiry and option
                // type are passed only for instruments other than "EQUITY". Every field passed
                // comes from leg one.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityError += new frmSecurityList.SecurityError(gobjfrmSecurityList_SetSecurityError);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();                    
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();                        
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY;
                    // On an existing window both handlers are subscribed again on every call, and
                    // after the new criteria are set, LoadForm runs after Show so the window
                    // reloads with them; a new window is only shown.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityError += new frmSecurityList.SecurityError(gobjfrmSecurityList_SetSecurityError);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpDt.Text.ToString();
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TERMINAL_LOG, "frmSpreadOrderEntry", "frmSpreadOrderEntry_ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.SevereError, clsConstantsEnums.EnumRespOutputColor.Error, "", clsConstantsEnums.EnumRequestType.REQTYPE_UISERVICE);
            }
        }

        void gobjfrmSecurityList_SetSecurityError(clsConstantsEnums.EnumForms penumForm, string msg)
        {
            // The message is shown only when the error is tagged for this form and the shared
            // security window still exists.
            if (penumForm == clsConstantsEnums.EnumForms.SPREAD_ORDER_ENTRY && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
            {
                lblErrMsg.Text = msg;
            }
        }
        #endregion
                
    }
}

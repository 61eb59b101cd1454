/*
 * Runs a two-leg order entry form: each field exists twice, and the control names ending in 1
 * belong to the second leg. The populate methods fill both legs from one source, chosen by the
 * flags isLoadedBlotter, isLoadedMktWatch and isLoadedMBP. The sources are the blotter snapshot
 * _bSnapShot, the market watch snapshot, and the MBP snapshot _mbpSnapShot; when no flag is set,
 * the user's default instrument and exchange are used. PopulateInstruments reads the exchange text
 * of each leg, so the exchange lists must be filled before it runs. The security and client
 * pickers are single forms held on the MDI parent and shared by both legs. Before a picker is
 * shown, the handler of the leg that opened it is attached, so that the pick is written back to
 * that leg.
 */
using System;
using System.Windows.Forms;

using EvtaNo;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

using RaldeVia.MiraVex;
using ProductPrivilage = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.ProductPrivilage;



namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for frmSimultaneousOrderEntry.
    /// </summary>
    public partial class frmSimultaneousOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// Populates the instruments.
        /// </summary>
        private void PopulateInstruments()
        {
            // The whole population is wrapped here. If any step throws, the error is logged and
            // the fields keep whatever values were set before the failure.
            try
            {
                /// instrument type for first scrip
                ComboBox tempCboInstrument = cboInstrument;
                // The locals are passed by ref. If PopulateInstrument reassigns its argument, only
                // the local changes, not the form field, so the form keeps using its own combo
                // boxes.
                ComboBox tempCboInstrument1 = cboInstrument1;

                // Each leg's instrument list is built from that leg's own exchange text, so the
                // two legs can offer different instruments when their exchanges differ.
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref tempCboInstrument, cboExchange.Text, false);
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref tempCboInstrument1, cboExchange1.Text, false);



                // Only the first matching source is used, checked in this order: blotter, then
                // market watch, then MBP, then the user's default instrument. A null instrument in
                // the chosen snapshot leaves both lists unselected.
                if (isLoadedBlotter)
                {
                    if (_bSnapShot.instrument != null)
                    {
                        // Both legs always start on the same instrument as the snapshot row.
                        cboInstrument.Text = _bSnapShot.instrument;
                        cboInstrument1.Text = _bSnapShot.instrument;
                        #region FUTURES
                        // For a futures instrument, the option type and strike price are blanked,
                        // because only expiry applies to it.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[_bSnapShot.instrument])
                        {
                            cboOptType.Text = string.Empty;
                            cboOptType1.Text = string.Empty;
                            txtStkPrc.Text = string.Empty;
                            txtStkPrc1.Text = string.Empty;
                        }
                        #endregion FUTURES
                        
                        #region EQUITIES
                        // For an equity, the expiry is blanked as well, since none of the
                        // derivative fields apply.
                        if (clsBALCommon.gobjclsVariable.coll_EQUITIES[_bSnapShot.instrument])
                        {
                            mtxtExpDate.Text = string.Empty;
                            mtxtExpDate1.Text = string.Empty;
                            cboOptType.Text = string.Empty;
                            cboOptType1.Text = string.Empty;
                            txtStkPrc.Text = string.Empty;
                            txtStkPrc1.Text =string.Empty;
                        }
                        #endregion EQUITIES

                        // The expiry is copied only for futures or options, and only when it is
                        // not an empty string. Otherwise the value set by the earlier branches
                        // stays.
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[_bSnapShot.instrument] ||
                           clsBALCommon.gobjclsVariable.coll_OPTIONS[_bSnapShot.instrument])
                        {
                            if (_bSnapShot.expDt != "")
                            {
                                mtxtExpDate.Text = _bSnapShot.expDt;
                                mtxtExpDate1.Text = _bSnapShot.expDt;
                            }
                        }

                        #region OPTIONS
                        // Option type and strike are each copied only when non-empty, so a blank
                        // snapshot value keeps the field as it was.
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[_bSnapShot.instrument])
                        {
                            if (_bSnapShot.opt != "")
                            {
                                cboOptType.Text = _bSnapShot.opt;
                                cboOptType1.Text = _bSnapShot.opt;
                            }

                            if (_bSnapShot.strPrice != "")
                            {
                                txtStkPrc.Text = _bSnapShot.strPrice;
                                txtStkPrc1.Text = _bSnapShot.strPrice;
                            }
                        }
                        #endregion OPTIONS
                    }
                }
                
                else if(isLoadedMktWatch)
                {
                    // Unlike the blotter branch, this branch blanks nothing first. Fields not
                    // covered by the snapshot keep their previous text.
                    if (snapshot.InstrumentType != null)
                    {
                        /// instrument type selection
                        cboInstrument.Text = snapshot.InstrumentType;
                        cboInstrument1.Text = snapshot.InstrumentType;

                        /// Expiry date
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[snapshot.InstrumentType] || clsBALCommon.gobjclsVariable.coll_OPTIONS[snapshot.InstrumentType])
                        {
                            // The expiry is taken only for futures or options and only when
                            // non-empty.
                            if (snapshot.ExpiryDate != "")
                            {
                                mtxtExpDate.Text = snapshot.ExpiryDate;
                                mtxtExpDate1.Text = snapshot.ExpiryDate;
                            }
                        }

                        /// For Option
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[snapshot.InstrumentType])
                        {

                            // Option type and strike are filled only for options, each guarded
                            // against an empty value.
                            if (snapshot.OptionType != "")
                            {
                                cboOptType.Text = snapshot.OptionType;
                                cboOptType1.Text = snapshot.OptionType;
                            }

                            if (snapshot.StrikePrice != "")
                            {
                                txtStkPrc.Text = snapshot.StrikePrice;
                                txtStkPrc1.Text = snapshot.StrikePrice;
                            }
                        }
                    }
                }


                else if (isLoadedMBP)
                {
                    // The MBP snapshot uses its own field names (expDt1, optTyp, strikePrc). Apart
                    // from that, it follows the same rules as the market watch branch, again
                    // without blanking anything first.
                    if (_mbpSnapShot.instrument != null)
                    {
                        cboInstrument.Text = _mbpSnapShot.instrument;
                        cboInstrument1.Text = _mbpSnapShot.instrument;
                        if (clsBALCommon.gobjclsVariable.coll_FUTURES[_mbpSnapShot.instrument] ||
                           clsBALCommon.gobjclsVariable.coll_OPTIONS[_mbpSnapShot.instrument])
                        {
                            if (_mbpSnapShot.expDt1 != "")
                            {
                                mtxtExpDate.Text = _mbpSnapShot.expDt1;
                                mtxtExpDate1.Text = _mbpSnapShot.expDt1;
                            }
                        }

                        /// For Option
                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[_mbpSnapShot.instrument])
                        {

                            if (_mbpSnapShot.optTyp != "")
                            {
                                cboOptType.Text = _mbpSnapShot.optTyp;
                                cboOptType1.Text = _mbpSnapShot.optTyp;
                            }

                            if (_mbpSnapShot.strikePrc != "")
                            {
                                txtStkPrc.Text = _mbpSnapShot.strikePrc;
                                txtStkPrc1.Text = _mbpSnapShot.strikePrc;
                            }
                        }
                    }
                }
                else
                {
                    // With no source flag set, both legs start on the user's configured
                    // instrument.
                    cboInstrument.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                    cboInstrument1.Text = clsBALCommon.gobjclsVariable.UserInstrument;
                }
            }
            catch (Exception ex)
            {
                // The error is logged under this form and method name with normal criticality;
                // nothing is shown to the user here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.NORMAL, "frmSimultaneousOrderEntry", "PopulateInstruments", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.Normal, clsConstantsEnums.EnumRespOutputColor.Default, string.Empty, clsConstantsEnums.EnumRequestType.ReceiveResponse);
            }
        }

        /// <summary>
        /// With a blotter source, the side is fixed to the row's side. A buySell value starting
        /// with "B" offers only BUY; any other value offers only SELL. Market watch and the default
        /// case offer BUY then SELL, with BUY selected.
        /// </summary>
        private void PopulateBuySell()
        {
            // The lists are cleared first so that repeated calls do not add the same items again.
            cboBuySell.Items.Clear();
            cboBuySell1.Items.Clear();
            if (isLoadedBlotter)
            {
                // The match is a prefix test, so "B", "BUY" or any other text beginning with an
                // uppercase B counts as a buy.
                if (_bSnapShot.buySell.StartsWith("B"))
                {
                    cboBuySell.Items.Add("BUY");
                    cboBuySell1.Items.Add("BUY");
            }
            else
            {
                    cboBuySell.Items.Add("SELL");
                    cboBuySell1.Items.Add("SELL");
                }
                // Index 0 is the only item in the list, so both legs show the blotter row's side.
                cboBuySell.SelectedIndex = 0;
                cboBuySell1.SelectedIndex = 0;
            }
            else if (isLoadedMktWatch)
            {
                cboBuySell.Items.Add("BUY");
                cboBuySell1.Items.Add("BUY");
                cboBuySell.Items.Add("SELL");
                cboBuySell1.Items.Add("SELL");
                // Index 0 is BUY, because BUY is added before SELL.
                cboBuySell.SelectedIndex = 0;
                cboBuySell1.SelectedIndex = 0;
                }
            else
                {
                cboBuySell.Items.Add("BUY");
                cboBuySell1.Items.Add("BUY");
                cboBuySell.Items.Add("SELL");
                cboBuySell1.Items.Add("SELL");
                cboBuySell.SelectedIndex = 0;
                cboBuySell1.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the exchange lists for both legs. When a blotter row has exchange "ALL", or the
        /// form was not opened from the blotter, both lists hold NSE then BSE, with leg one on NSE
        /// and leg two on BSE. A blotter row with a single exchange restricts both legs to that
        /// exchange.
        /// </summary>
        private void PopulateExchange()
        {
            cboExchange.Items.Clear();
            cboExchange1.Items.Clear();

            if (isLoadedBlotter)
            {
                // "ALL" means the blotter row is not tied to one exchange, so both exchanges are
                // offered.
                if (_bSnapShot.exch == "ALL")
                {
                    cboExchange.Items.Add("NSE");
                    cboExchange.Items.Add("BSE");

                    cboExchange1.Items.Add("NSE");
                    cboExchange1.Items.Add("BSE");
                    cboExchange.SelectedIndex = 0;
                    cboExchange1.SelectedIndex = 1;
                    // Under the across-exchange flag, leg one is set to NSE and leg two to BSE,
                    // matching the default indices above.
                    if (clsVariables.fromBlotterSimultaneousAcrossExch)
                    {
                        cboExchange.Text = "NSE";
                        cboExchange1.Text = "BSE";
                    }
                    else if (clsVariables.fromBlotterSimultaneousSameExch)
                    {
                        // Under the same-exchange flag, both legs get the snapshot's exchange when
                        // it is NSE or BSE. Otherwise they get the user's exchange if one is set.
                        // The early returns skip that fallback.
                        if (_bSnapShot.exch == "NSE")
                        {
                            cboExchange.Text = "NSE";
                            cboExchange1.Text = "NSE";
                            return;
                        }
                        else if (_bSnapShot.exch == "BSE")
                        {
                            cboExchange.Text = "BSE";
                            cboExchange1.Text = "BSE";
                            return;
                        }
                        else if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                        {
                            cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                            cboExchange1.Text = clsBALCommon.gobjclsVariable.UserExchange;
                        }
                    }
                }
                else
                {
                    // The exchange list holds just the blotter row's exchange, so index 0 selects
                    // it for both legs.
                    cboExchange.Items.Add(_bSnapShot.exch);
                    cboExchange1.Items.Add(_bSnapShot.exch);
                    cboExchange1.SelectedIndex = 0;
                    cboExchange.SelectedIndex = 0;
                }
            }
            else
            {
                // This branch covers market watch, MBP and the default case. Index 0 is NSE and
                // index 1 is BSE, from the order of the Add calls.
                cboExchange.Items.Add("NSE");
                cboExchange.Items.Add("BSE");

                cboExchange1.Items.Add("NSE");
                cboExchange1.Items.Add("BSE");

                cboExchange.SelectedIndex = 0;
                cboExchange1.SelectedIndex = 1;

                // The across-exchange flag re-applies the default split: NSE for leg one, BSE for
                // leg two.
                if (clsVariables.fromMktWtSimultaneousAcrossExch)
                {
                    cboExchange.SelectedIndex = 0;
                    cboExchange1.SelectedIndex = 1;
                }
                else if (clsVariables.fromMktWtSimultaneousSameExch)
                {
                    // Both legs are first set to NSE. The checks below may then move them to BSE
                    // or to the user's exchange.
                    cboExchange.SelectedIndex = 0;
                    cboExchange1.SelectedIndex = 0;

                    // The market watch snapshot's ExchID is read here even when the form was
                    // loaded from MBP or from no source.
                    if (snapshot.ExchID == "NSE")
                    {
                        cboExchange.SelectedIndex = 0;
                        cboExchange1.SelectedIndex = 0;
                        // The return skips the user-exchange fallback once the snapshot's exchange
                        // has been applied.
                        return;
                    }
                    else if (snapshot.ExchID == "BSE")
                    {
                        cboExchange.SelectedIndex = 1;
                        cboExchange1.SelectedIndex = 1;
                        return;
                    }
                    else if (clsBALCommon.gobjclsVariable.UserExchange != string.Empty)
                    {
                        // The exchange is set by text rather than by index, because the user's
                        // exchange has no fixed position in the list.
                        cboExchange.Text = clsBALCommon.gobjclsVariable.UserExchange;
                        cboExchange1.Text = clsBALCommon.gobjclsVariable.UserExchange;
                    }
                }
            }
            
        }

        /// <summary>
        /// Sets the OI number on both legs. A blotter row supplies its OINo as a string; every
        /// other source starts both legs at "0".
        /// </summary>
        private void PopulateOINumber()
        {
            if(isLoadedBlotter)
            {
                if (_bSnapShot.OINo.ToString() != string.Empty)
                {
                    txtOINo.Text = _bSnapShot.OINo.ToString();
                    txtOINo1.Text = _bSnapShot.OINo.ToString();
                }
            }

            else if (isLoadedMktWatch)
            {
                txtOINo.Text = "0";
                txtOINo1.Text = "0";
            }
            else
            {
                txtOINo.Text = "0";
                txtOINo1.Text = "0";
            }
        }




        /// <summary>
        /// Cancel closes the form through UnloadForm and sends no order.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Reacts to a new first-leg instrument in three steps. First it enables only the fields
        /// that fit the instrument type. Then it refreshes the custodian for the current client.
        /// Then it rebuilds the product list. An instrument that is neither EQUITY, futures nor
        /// options leaves the enabled states unchanged.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboInstrument.Text == "EQUITY")
            {
                mtxtExpDate.Enabled = false;
                txtStkPrc.Enabled = false;
                cboOptType.Enabled = false;
            }
            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
            {
                mtxtExpDate.Enabled = true;
                txtStkPrc.Enabled = false;
                cboOptType.Enabled = false;
            }
            else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text])
            {
                // For options, the strike is cleared and the option types are reloaded, so a
                // strike or type from the previous instrument is not carried over.
                mtxtExpDate.Enabled = true;
                txtStkPrc.Enabled = true;
                txtStkPrc.Text = "";
                cboOptType.Enabled = true;
                cboOptType.Items.Clear();
                InitializeOptionType();
            }

            string strClientType;
            // The custodian lookup runs only when a client is entered. With no client, txtCustID
            // keeps its previous text.
            if (txtClientId.Text != string.Empty)
            {
                string custodianType = string.Empty;
                // GetCustodianId returns the custodian ID and writes the custodian type back
                // through the ref argument. That type is used below when no ID is found.
                string custodianId = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange.Text, cboInstrument.Text, txtClientId.Text.Trim(), ref custodianType);
                if (custodianId != string.Empty)
                {
                    txtCustID.Text = custodianId;
                }
                else
                {
                    // When no custodian ID is found, an NSE client whose custodian type is "FI"
                    // gets "INST". Any other case gets a blank custodian.
                    if (cboExchange.Text == "NSE" && custodianType == "FI")
                        txtCustID.Text = "INST";
                    else
                        txtCustID.Text = "";
                }
            }
            // The client type is looked up even when the client ID is empty; the result decides
            // which product privileges apply.
            strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim());

            // Clients of type "NR" get products limited by the NRI privilege built from "D", the
            // exchange and the side. Every other client type gets a default ProductPrivilage and
            // an empty client type.
            if (strClientType == "NR")
            {
                ProductPrivilage lobjProductPrivilege = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange.Text.Trim(), cboBuySell.Text.Trim());
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, lobjProductPrivilege, cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), strClientType);
            }
            else
            {
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, new ProductPrivilage(), cboInstrument.Text.ToString(), cboBuySell.Text.Trim(), cboExchange.Text.Trim(), string.Empty);
            }
            

        }

        /// <summary>
        /// Double-clicking a leg's security field opens the shared security list for that leg.
        /// </summary>
        private void txtSecId_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSecurityList();
        }

        private void txtSecId1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowSecurityList1();
        }

        /// <summary>
        /// Opens the shared security list for the first leg. On first use, the list is created,
        /// owned by the MDI parent, tagged with this form and subscribed to SetSecurityDataSent. On
        /// reuse, it is retargeted instead. In both cases, the leg's exchange, symbol and
        /// instrument are passed as filters, plus strike, expiry and option type unless the
        /// instrument is EQUITY.
        /// </summary>
        private void ShowSecurityList()
        {

            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                // A handler is added on every call, and SetSecurityDataSent removes it only after
                // a pick is made. On reuse, both leg handlers are removed first, so only the leg
                // that opened the list last receives the next pick.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text;
                // For EQUITY the derivative filters are not assigned, so the values left by an
                // earlier call stay on the shared list.
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = mtxtExpDate.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text;
                }

                // Show runs before LoadForm, so the list is visible before it is loaded with the
                // filters set above.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }
            else
            {
                // Both leg handlers are removed before this leg's handler is added. Removal
                // matches on target and method, and removing a handler that is not attached does
                // nothing. This leaves exactly one handler for the next pick, no matter which leg
                // opened the list before.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent1);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text;
                if (cboInstrument.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = mtxtExpDate.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType.Text;
                }

                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                // Activate brings the reused list to the front.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
            }
        }

        /// <summary>
        /// Same as ShowSecurityList, but for the second leg: it passes the second leg's filters and
        /// attaches SetSecurityDataSent1.
        /// </summary>
        private void ShowSecurityList1()
        {

            if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent1);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange1.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId1.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument1.Text;
                if (cboInstrument1.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = mtxtExpDate1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType1.Text;
                }

                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                // Both handlers are removed before SetSecurityDataSent1 is added, so the next pick
                // goes to the second leg only.
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent1);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent1);
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange1.Text.ToString();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecId1.Text;
                clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument1.Text;
                if (cboInstrument1.Text.ToString() != "EQUITY")
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice = txtStkPrc1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = mtxtExpDate1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument1.Text;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType = cboOptType1.Text;
                }

                clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                clsMain.gobjFrmMdi.gobjfrmSecurityList.Activate();
            }
        }

        /// <summary>
        /// Receives the first leg's security pick. It acts only when the shared list is tagged for
        /// this form and still exists. It copies the exchange and symbol, and for non-equity
        /// instruments also the expiry, strike and option type.
        /// </summary>
        private void SetSecurityDataSent(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSecId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        // The expiry string is parsed with Convert.ToDateTime and rewritten as
                        // two-digit day, abbreviated month name and four-digit year, separated by
                        // hyphens. An expiry that cannot be parsed throws here.
                        mtxtExpDate.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString("dd-MMM-yyyy");
                        txtStkPrc.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // The handler detaches itself, so the next pick needs a fresh Show call. The
                    // list is hidden rather than closed, so the MDI parent keeps the instance for
                    // reuse.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }

        /// <summary>
        /// Receives the second leg's security pick. Unlike the first-leg handler, it copies back
        /// only the symbol and, for non-equity instruments, the expiry, strike and option type; the
        /// exchange is left unchanged.
        /// </summary>
        private void SetSecurityDataSent1(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    txtSecId1.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    if (cboInstrument1.Text != "EQUITY")
                    {
                        // This uses the same parsing and format as the first leg's expiry.
                        mtxtExpDate1.Text = Convert.ToDateTime(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry).ToString("dd-MMM-yyyy");
                        txtStkPrc1.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        cboOptType1.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // The handler detaches itself and hides the list, as the first-leg handler
                    // does.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent1);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
        }


        /// <summary>
        /// Mirrors cboInstrument_SelectedIndexChanged for the second leg. It uses the second leg's
        /// exchange, client, side and product controls and InitializeOptionType1.
        /// </summary>
        private void cboInstrument1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboInstrument1.Text == "EQUITY")
            {
                mtxtExpDate1.Enabled = false;
                txtStkPrc1.Enabled = false;
                cboOptType1.Enabled = false;
            }
            else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument1.Text])
            {
                mtxtExpDate1.Enabled = true;
                txtStkPrc1.Enabled = false;
                cboOptType1.Enabled = false;
            }
            else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument1.Text])
            {
                mtxtExpDate1.Enabled = true;
                txtStkPrc1.Enabled = true;
                txtStkPrc1.Text = "";
                cboOptType1.Enabled = true;
                cboOptType1.Items.Clear();
                InitializeOptionType1();
            }


            string strClientType;
            // As for the first leg, the custodian is refreshed only when a second-leg client is
            // entered.
            if (txtClientId1.Text != string.Empty)
            {
                string custodianType = string.Empty;
                string custodianId = clsBALCommon.gobjclsFunction.GetCustodianId(cboExchange1.Text, cboInstrument1.Text, txtClientId1.Text.Trim(), ref custodianType);
                if (custodianId != string.Empty)
                {
                    txtCustID1.Text = custodianId;
                }
                else
                {
                    // An NSE client with custodian type "FI" and no custodian ID gets "INST";
                    // otherwise the custodian is blanked.
                    if (cboExchange1.Text == "NSE" && custodianType == "FI")
                        txtCustID1.Text = "INST";
                    else
                        txtCustID1.Text = "";
                }

            }

            strClientType = clsBALCommon.gobjclsFunction.GetClientType(txtClientId1.Text.Trim());

            // The product privileges for the second leg depend on its own client's type, so the
            // two legs can offer different products.
            if (strClientType == "NR")
            {
                ProductPrivilage lobjProductPrivilege = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("D", cboExchange1.Text.Trim(), cboBuySell1.Text.Trim());
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct1, lobjProductPrivilege, cboInstrument1.Text.ToString(), cboBuySell1.Text.Trim(), cboExchange1.Text.Trim(), strClientType);
            }
            else
            {
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct1, new ProductPrivilage(), cboInstrument1.Text.ToString(), cboBuySell1.Text.Trim(), cboExchange1.Text.Trim(), string.Empty);
            }

        }

        /// <summary>
        /// Double-clicking a leg's client field opens the shared client list for that leg.
        /// </summary>
        private void txtClientId_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowClientList();
        }

        private void txtClientId1_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ShowClientList1();
        }


        /// <summary>
        /// Opens or re-targets the shared client list for the first leg. On reuse, both leg
        /// handlers are removed before the SetClient handler is added.
        /// </summary>
        void ShowClientList()
        {
            // A new list is created, owned by the MDI parent, tagged with this form and subscribed
            // to SetClient. It is then shown, starting from the leg's current client ID.
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
            }
            else
            {
                // The reused list is given this leg's client ID before its handlers are swapped.
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent -= new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent -= new frmClientList.SetClient(SetClient1);
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
            }
        }

        /// <summary>
        /// Mirrors ShowClientList for the second leg. It passes txtClientId1 and leaves SetClient1
        /// as the only attached handler.
        /// </summary>
        void ShowClientList1()
        {
            if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
            {
                clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient1);
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId1.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.Show();
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId1.Text.Trim();
                clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry;
                // Both handlers are removed first, so a list last opened by the first leg now
                // reports to the second.
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent -= new frmClientList.SetClient(SetClient);
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent -= new frmClientList.SetClient(SetClient1);
                clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient1);
                clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
            }
        }

        /// <summary>
        /// Receives the first leg's client pick when the list is tagged for this form. The client
        /// list is closed and its reference cleared, so the next ShowClientList takes the create
        /// path with a fresh subscription.
        /// </summary>
        private void SetClient(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    // Clearing the shared reference matters: without it, the next call would
                    // retarget a list that has already been closed.
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }

        }

        /// <summary>
        /// Receives the second leg's client pick. It closes the shared list and clears its
        /// reference the same way, so either leg starts a new list next time.
        /// </summary>
        private void SetClient1(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm)
        {
            if (penumForm == clsConstantsEnums.EnumForms.frmSimultaneousOrderEntry)
            {
                if (clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    txtClientId1.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }

        }
        
    }
}

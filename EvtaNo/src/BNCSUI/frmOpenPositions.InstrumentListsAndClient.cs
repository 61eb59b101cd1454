/*
 * Fills the open-positions form's filter combo boxes and handles its client ID box. The instrument
 * list is built from the chosen exchange and the global segment flags in clsVariables, and the
 * option-type list from master data. The product list is built from the chosen instrument, which
 * is first grouped as futures, options or equity. Key and mouse handlers on the client ID box open
 * the client list, accept only certain characters, and reset the product list and dependent
 * controls whenever the ID is cleared or edited. initialiseInst reads cboProduct.Text at its end,
 * so the product combo's current value decides whether the instrument list is cut down to EQUITY.
 */
#region IMPORTS

using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.Text.RegularExpressions;
using FarPoint.Win.Spread;
using RKLib.ExportData;

#endregion


namespace EvtaNo.BNCSUI
{
    public partial class frmOpenPositions : Form
    {
        #region ----------DECLARATIONS

        /// <summary>
        /// Rebuilds cboInst for an exchange ("ALL", empty, "NSE", "BSE" or anything else) and
        /// selects its first entry. The segment flags pick one DISTINCT query on INSTRUMENT_MASTER;
        /// only the query text differs from branch to branch. Derivative-only flags drop the
        /// currency and interest-rate types, currency-only flags drop the index and stock futures
        /// and options, and EQUITY is kept only when a cash-market flag is set. If no query
        /// applies, EQUITY is added directly and the database is not queried.
        /// </summary>
        private void initialiseInst(string Exch)
        {
            try
            {
                cboInst.Items.Clear();
                DataTable dt_Instrument;
                string strQuery = string.Empty;
                // Set to true wherever EQUITY is added by hand, so the master query further down
                // is skipped.
                bool blnEquityOnly = false;

                // Example: Exch "ALL" with gblnBSEDrv and gblnNSEDrv true, both currency flags
                // false and gblnBSE true skips the first test and matches the second, giving the
                // NSE query at the next branch that keeps EQUITY but removes FUTCUR, FUTIRD,
                // FUTIRT and OPTCUR.
                if ((Exch == "ALL") || (Exch == ""))
                {
                    // The four-flag test has to come before the two-flag tests. In an else-if
                    // chain the first match wins, so a narrower test placed earlier would catch
                    // the all-segments case and remove instrument types that should stay.
                    if (clsVariables.gblnBSEDrv && clsVariables.gblnNSEDrv && clsVariables.gblnBSECdx && clsVariables.gblnNSECdx)
                    {
                        // In the "ALL" case a cash-market flag for either exchange keeps EQUITY in
                        // the result. In the per-exchange branches below, only that exchange's own
                        // flag keeps it.
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv && clsVariables.gblnNSEDrv)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx && clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }

                    }

                    else if (clsVariables.gblnBSEDrv && clsVariables.gblnBSECdx)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' ";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }

                    else if (clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else
                    {
                        // No derivative or currency segment is enabled, so the list holds only
                        // EQUITY and no query runs.
                        cboInst.Items.Add("EQUITY".Trim());
                        blnEquityOnly = true;
                    }
                }
                else if (Exch == "NSE".Trim())
                {
                    // Same pattern as the "ALL" case but limited to NSE flags. Both segments give
                    // the full NSE list, one segment gives that segment's types, and EQUITY is
                    // included only when gblnNSE is set.
                    if (clsVariables.gblnNSEDrv && clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else if (clsVariables.gblnNSE)
                    {
                        // No NSE derivative or currency segment is enabled, so only the cash
                        // market can offer EQUITY.
                        cboInst.Items.Add("EQUITY".Trim());
                        blnEquityOnly = true;
                    }

                }
                else if (Exch == "BSE".Trim())
                {
                    // Same layout as the NSE branch, driven by the BSE flags and gblnBSE.
                    if (clsVariables.gblnBSEDrv && clsVariables.gblnBSECdx)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' ";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strQuery = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE'  and INS_INSTRUMENT_ID <> 'EQUITY' and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        cboInst.Items.Add("EQUITY".Trim());
                        blnEquityOnly = true;
                    }
                }
                else
                {
                    // An exchange value other than ALL, empty, NSE or BSE offers EQUITY if either
                    // cash market is enabled. Otherwise nothing is added.
                    if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                    {
                        cboInst.Items.Add("EQUITY".Trim());
                        blnEquityOnly = true;
                    }
                }

                if (!blnEquityOnly)
                {
                    // Runs the query picked above. A null table or an empty result leaves cboInst
                    // empty apart from any EQUITY added earlier.
                    dt_Instrument = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

                    if (dt_Instrument != null)
                    {
                        if (dt_Instrument.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt_Instrument.Rows.Count; i++)
                            {
                                // A second filter on the results: FUTIRT, FUTIRD, FUTIRC and
                                // UNDCUR are never shown, even if the chosen query returned them.
                                if (dt_Instrument.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRT"
                                    && dt_Instrument.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRD"
                                    && dt_Instrument.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRC")
                                {
                                    if (dt_Instrument.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "UNDCUR")
                                    {
                                        cboInst.Items.Add(dt_Instrument.Rows[i]["INS_INSTRUMENT_ID"].ToString());
                                    }
                                }
                            }
                        }
                    }
                }

                // The E-MARGIN product overrides every branch above: the list is replaced by
                // EQUITY alone.
                if (cboProduct.Text == "E-MARGIN")
                {
                    cboInst.Items.Clear();
                    cboInst.Items.Add("EQUITY".Trim());
                }

                // If nothing was added, setting index 0 throws, and the catch below logs the
                // exception instead of passing it on.
                cboInst.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_initialiseInst", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        private void cboInst_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds cboOptType from the option-type table, with "ALL" first, then applies the
        /// user's saved option type if there is one.
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                cboOptType.Items.Clear();

                DataTable dt_OptionType = clsBALCommon.gobjclsFunction.PopulateOptionTypeDatatable();

                if ((dt_OptionType != null) && (dt_OptionType.Rows.Count > 0))
                {
                    // "ALL" is added only when the table has rows, so an empty or null table
                    // leaves the combo empty.
                    cboOptType.Items.Add("ALL");

                    for (int j = 0; j < dt_OptionType.Rows.Count; j++)
                    {
                        // Skips the XX and CA codes and blank values (a single space or empty
                        // string). Equals compares the cell's boxed value, so only string cells
                        // equal to these values are skipped.
                        if (!dt_OptionType.Rows[j][0].Equals("XX") && !dt_OptionType.Rows[j][0].Equals("CA")
                            && !dt_OptionType.Rows[j][0].Equals(" ") && !dt_OptionType.Rows[j][0].Equals(string.Empty))
                            cboOptType.Items.Add(dt_OptionType.Rows[j][0]);
                    }

                    cboOptType.SelectedIndex = 0;
                }

                // With no saved preference the first item ("ALL") stays selected. Otherwise the
                // saved value is written to Text, replacing the selection made above.
                if (clsBALCommon.gobjclsVariable.UserOptionType == string.Empty)
                {
                    if (cboOptType.Items.Count > 0)
                        cboOptType.SelectedIndex = 0;
                }

                else
                {
                    cboOptType.Text = clsBALCommon.gobjclsVariable.UserOptionType;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_PopulateOptionType", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        /// <summary>
        /// Rebuilds cboProduct for an instrument and segment. The first parameter is a string that
        /// hides the cboInst field inside this method. getInst is reduced to a group name before
        /// both are handed to PopulateProduct.
        /// </summary>
        private void PopulateProductType(string cboInst, string getInst, string seg)
        {
            try
            {
                // "ALL" fills a fixed list and selects its third entry (index 2, "ALL").
                // PopulateProduct is still called afterwards, with getInst unchanged.
                if (cboInst.ToString().Trim() == "ALL")
                {
                    cboProduct.Items.Clear();
                    cboProduct.Items.Add("MARGIN");
                    cboProduct.Items.Add("INTRADAY");
                    cboProduct.Items.Add("ALL");
                    cboProduct.SelectedIndex = 2;
                }
                else
                {
                    // The checks run in order (futures, options, equity), so the first collection
                    // that reports true decides the group. For example, an instrument flagged in
                    // coll_FUTURES becomes "FUT" and the option check is not reached. An
                    // instrument in none of them is passed on unchanged.
                    if (clsBALCommon.gobjclsVariable.coll_FUTURES[getInst])
                    {
                        getInst = "FUT";
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[getInst])
                    {
                        getInst = "OPT";
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_EQUITIES[getInst])
                    {
                        getInst = "EQUITY";
                    }
                }
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboProduct, cboInst, getInst, seg);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_PopulateProductType", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        /// <summary>
        /// Shuts the form down in a set order: detach event handlers, bring the window forward,
        /// release it from the MDI parent, close it, and clear the MDI parent's reference to it.
        /// </summary>
        public void CloseForm()
        {
            try
            {
                //:PURPOSE: Unsubscribe events before close
                UnSubscribeEvents();

                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);

                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                clsMain.gobjFrmMdi.gobjfrmOpenPositions.Close();
                // Clearing the reference lets later code on the MDI parent see that no
                // open-positions form is open. That code can then create a new one instead of
                // reusing a closed one.
                clsMain.gobjFrmMdi.gobjfrmOpenPositions = null;

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_CloseForm", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        private void cboProduct_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills cboCheck with the single entry "Cumm" and disables it, so the user cannot change
        /// this filter.
        /// </summary>
        private void PopulateOrderType()
        {
            try
            {
                cboCheck.Items.Clear();
                cboCheck.Items.Add("Cumm");

                cboCheck.Enabled = false;
                cboCheck.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_PopulateOrderType", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }


        private void cboCheck_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the client ID is empty, clicking the box rebuilds the product list from the current
        /// instrument and segment. The instrument text is passed both as the selection and as the
        /// instrument to group. The click also clears the clipboard and any error message.
        /// </summary>
        private void txtClientId_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtClientId.Text == string.Empty)
                {
                    PopulateProductType(cboInst.Text.Trim(), cboInst.Text.Trim(), cboSegment.Text.Trim());
                }
                Clipboard.Clear();
                lblErrormsg.Text = string.Empty;
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_txtClientId_Click", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        /// <summary>
        /// Every edit of the client ID clears the error, disables the E-margin details button, and
        /// closes and disposes any open previous-position details form. This keeps those views from
        /// showing data for a client who is no longer entered.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Clearing the ID also rebuilds the product list, the same way the click handler
                // does.
                if (txtClientId.Text == string.Empty)
                {
                    PopulateProductType(cboInst.Text.Trim(), cboInst.Text.Trim(), cboSegment.Text.Trim());
                }
                lblErrormsg.Text = string.Empty;

                btnEmarginDetails.Enabled = false;

                if (clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails != null)
                {
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Close();
                    clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails.Dispose();
                }

            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_txtClientId_TextChanged", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;
                // Only users whose type is "T" get the client list on double-click. The keyboard
                // shortcuts below do not check the user type.
                if (clsVariables.gstrUserType == 'T'.ToString())
                {
                    ShowClientList();
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_txtClientId_DoubleClick", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Shift+F7 or the Down arrow opens the client list. The two checks are separate,
                // so only the one whose key matches fires.
                if (e.Shift && e.KeyCode == Keys.F7)
                {
                    ShowClientList();
                }

                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Faults, "frmOpenPositions", "frmOpenPositions_txtClientId_KeyDown", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        /// <summary>
        /// Filters typed characters for the client ID. Letters, digits, '&amp;' and backspace pass
        /// through, and any other key is marked handled so it never reaches the text box.
        /// </summary>
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                lblErrormsg.Text = string.Empty;

                // The character class holds A-Z, a-z, 0-9, '&' and the backspace character
                // ((char)Keys.Back, code 8). Backspace is included so the user can still delete.
                // For example, 'A' and '7' pass, while '-' or a space is blocked.
                if (Regex.IsMatch(e.KeyChar.ToString(), @"[A-Za-z0-9&" + (char)Keys.Back + "]"))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            catch (Exception Ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MIS, "frmOpenPositions_txtClientId_KeyPress", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.BTXN);
            }
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
        }
        #endregion ----------EVENTS
    }
}

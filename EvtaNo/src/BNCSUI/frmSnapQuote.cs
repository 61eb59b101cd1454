/*
 * Fills the snap-quote form's instrument drop-down with the instrument IDs allowed for the chosen
 * exchange filter. initialiseInst reads six global boolean flags on clsVariables and picks one of
 * a fixed set of SELECT statements over INSTRUMENT_MASTER. It runs that statement through
 * clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters and copies the returned IDs into
 * cboInstrument, dropping a few more IDs along the way. When no Drv or Cdx flag applies, it skips
 * the database and offers only EQUITY, or nothing. Errors are logged and not rethrown.
 */
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmSnapQuote : System.Windows.Forms.Form
    {
        #region "InitialiseInst"
        /// <summary>
        /// Exch selects the filter. "ALL" or an empty string cover both exchanges, while "NSE" and
        /// "BSE" look only at that exchange's flags. Any other value, including null because it
        /// fails every string test, reaches the last branch, which can only offer EQUITY. The flags
        /// are only read here, never set, so they must hold their values before this runs.
        /// </summary>
        private void initialiseInst(string Exch)
        {
            try
            {
                // Cleared before any branch, so the early returns below still leave only the
                // entries added in this call, and each call replaces the previous list.
                cboInstrument.Items.Clear();
                DataTable dt;
                string strInst = string.Empty;

                // In the combined mode the else-if chain depends on order, and the first matching
                // pair or single flag wins. For example, with gblnBSEDrv and gblnNSECdx true and
                // the other two false, no pair test matches. The gblnBSEDrv-alone branch comes
                // before any NSE one, so the BSE query excluding FUTCUR, FUTIRD, FUTIRT and OPTCUR
                // is used, and gblnNSECdx has no effect.
                if (Exch == "ALL" || Exch == "")
                {
                    // With all four Drv and Cdx flags set, nothing except possibly EQUITY is
                    // excluded. The query filters INS_EXCH_ID on NSE only, so IDs that exist only
                    // under BSE are not listed in this case.
                    if (clsVariables.gblnBSEDrv == true && clsVariables.gblnNSEDrv == true && clsVariables.gblnBSECdx == true && clsVariables.gblnNSECdx == true)
                    {
                        // In the combined mode, EQUITY stays in the list when either gblnBSE or
                        // gblnNSE is set. Otherwise every query in this mode adds an
                        // INS_INSTRUMENT_ID <> 'EQUITY' condition.
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            // DISTINCT keeps repeated IDs out of the combo box, because the loop
                            // below adds each returned row as it is.
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == true && clsVariables.gblnNSEDrv == true)
                    {
                        // When only Drv flags apply, the query drops FUTCUR, FUTIRD, FUTIRT and
                        // OPTCUR. The Cdx-only branches drop FUTIDX, FUTSTK, OPTIDX and OPTSTK
                        // instead. When flags of both kinds apply, neither set is dropped.
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx == true && clsVariables.gblnNSECdx == true)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == true && clsVariables.gblnBSECdx == true)
                    {
                        // This branch is reached when both BSE flags are set without a matching
                        // NSE pair, and it queries BSE rows. It is tested before the single-flag
                        // cases so that one BSE flag alone does not take over.
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' ";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == true)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx == true)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else if (clsVariables.gblnNSEDrv == true && clsVariables.gblnNSECdx == true)
                    {
                        // Reached only when neither BSE flag is set, because the gblnBSEDrv and
                        // gblnBSECdx single-flag tests above catch every case where either is
                        // true.
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnNSEDrv == true)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnNSECdx == true)
                    {
                        if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else
                    {
                        // No Drv or Cdx flag is set, so no query runs. EQUITY is added without
                        // checking gblnBSE or gblnNSE. Returning here skips the database call and
                        // the final selection.
                        cboInstrument.Items.Add(("EQUITY").Trim());
                        cboInstrument.SelectedIndex = 0;
                        return;
                    }
                }
                else if (Exch == ("NSE").Trim())
                {
                    // In NSE mode only the NSE flags are read, and EQUITY depends on gblnNSE alone
                    // rather than on gblnBSE or gblnNSE as in the combined mode.
                    if (clsVariables.gblnNSEDrv == true && clsVariables.gblnNSECdx == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' ";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnNSEDrv == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnNSECdx == true)
                    {
                        if (clsVariables.gblnNSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'NSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else
                    {
                        // With neither NSE Drv nor Cdx flag set, the list holds EQUITY when
                        // gblnNSE is set and stays empty otherwise. Returning skips the query and
                        // the final SelectedIndex assignment, which would throw on an empty list.
                        if (clsVariables.gblnNSE)
                        {
                            cboInstrument.Items.Add(("EQUITY").Trim());
                            cboInstrument.SelectedIndex = 0;
                        }
                        return;
                    }
                }
                else if (Exch == ("BSE").Trim())
                {
                    // Mirrors the NSE branch using the BSE flags and the BSE exchange ID, with
                    // gblnBSE alone deciding whether EQUITY is offered.
                    if (clsVariables.gblnBSEDrv == true && clsVariables.gblnBSECdx == true)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' ";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' and INS_INSTRUMENT_ID <> 'EQUITY' ";
                        }
                    }
                    else if (clsVariables.gblnBSEDrv == true)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTCUR' and INS_INSTRUMENT_ID <> 'FUTIRD' and INS_INSTRUMENT_ID <> 'FUTIRT' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTCUR'";
                        }
                    }
                    else if (clsVariables.gblnBSECdx == true)
                    {
                        if (clsVariables.gblnBSE)
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                        else
                        {
                            strInst = "select DISTINCT INS_INSTRUMENT_ID from INSTRUMENT_MASTER WHERE INS_EXCH_ID = 'BSE' and INS_INSTRUMENT_ID <> 'EQUITY' " +
                                        " and INS_INSTRUMENT_ID <> 'FUTIDX' and INS_INSTRUMENT_ID <> 'FUTSTK' and INS_INSTRUMENT_ID <> 'OPTIDX' " +
                                        " and INS_INSTRUMENT_ID <> 'OPTSTK'";
                        }
                    }
                    else
                    {
                        if (clsVariables.gblnBSE)
                        {
                            cboInstrument.Items.Add(("EQUITY").Trim());
                            cboInstrument.SelectedIndex = 0;
                        }
                        return;
                    }
                }
                else if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    // For an Exch value that is not ALL, empty, NSE or BSE, EQUITY is offered when
                    // gblnNSE or gblnBSE is set, and no query runs.
                    cboInstrument.Items.Add(("EQUITY").Trim());
                    cboInstrument.SelectedIndex = 0;
                    return;
                }

                // The chosen SQL text goes to the shared helper, which returns a DataTable. A null
                // result, or one with no rows, skips the copy loop entirely.
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strInst);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The SQL has no ORDER BY, so entries appear in whatever order the database
                    // returns the distinct rows.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Besides the SQL filters, FUTIRT, FUTIRD, FUTIRC and UNDCUR are always
                        // removed here. A query that left FUTIRT or FUTIRD in, such as the one
                        // used with all four flags, still never shows them. The comparison is
                        // exact and case sensitive on the column's string form.
                        if (dt.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRT" && dt.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRD" && dt.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "FUTIRC" &&
                            dt.Rows[i]["INS_INSTRUMENT_ID"].ToString() != "UNDCUR")
                        {
                            cboInstrument.Items.Add(dt.Rows[i]["INS_INSTRUMENT_ID"].ToString());
                        }
                    }
                }

                // Selects the first entry. If the query returned no rows, or only IDs filtered out
                // above, the combo box is empty and this setter throws
                // ArgumentOutOfRangeException, which lands in the catch below.
                cboInstrument.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Any failure from the query, the row access or the selection is logged as an
                // application entry with LOW criticality and then swallowed. The combo box keeps
                // whatever was added before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.APPLICATION, "frmSnapQuote_initialiseInst", string.Empty,
                        ex, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK,
                        string.Empty, clsConstantsEnums.EnumRequestType.WRITE);
            }
        }
        #endregion
    }	
}

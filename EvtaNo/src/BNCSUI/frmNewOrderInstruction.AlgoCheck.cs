/*
 * Decides whether a change to an existing order instruction (OI) may go ahead on the
 * new-order-instruction form, returning true to allow it and false to block it. It loads the OI's
 * latest database row and reads its source flag, then branches on the global OI edit mode:
 * quantity only, quantity and rate, or reassign. Each branch consults the blotter snapshot and
 * quantities and any algo bound to the OI. It may ask the user to confirm an algo modify or
 * cancel, or open the blotter's OI query and stop. Any exception is logged and counts as a block.
 */
using System;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsBALCommon;

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : Form
    {
        /// <summary>
        /// Doubles each apostrophe so form text can sit inside a single-quoted SQL literal, e.g.
        /// AB'C becomes AB''C; a null value becomes an empty string rather than throwing.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs a chain of early returns; any false means the caller should not proceed, and
        /// falling past every branch, including an OIValues mode none of the three branches
        /// handles, ends in the true at the bottom.
        /// </summary>
        private bool AlgoCheck()
        {
            try
            {
                // The subquery picks the highest OIB_SL_NO for this OI, so only its most recent
                // row is read; the OI number is parsed to a number before being joined into the
                // SQL text.
                string strOIAlgo = "SELECT * FROM ORDER_INSTRUCTION "
                                + " WHERE OIB_INT_ORDINSTRUCT_ID=" + gobjclsFunction.ConvertToDouble(txtOINumber.Text) + " and OIB_SL_NO "
                                + " =(SELECT MAX(OIB_SL_NO)FROM ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID="
                                + gobjclsFunction.ConvertToDouble(txtOINumber.Text) + ")";

                // The first row is indexed straight away, so an empty result throws and the catch
                // below returns false.
                DataTable dtOIAlgo = gobjclsFunction.ExecuteReader(strOIAlgo);
                string Source;
                // A DBNull source flag becomes an empty string, which never equals "9", so the
                // quantity-only and quantity-rate branches then return true early.
                if (dtOIAlgo.Rows[0]["OIB_SOURCE_FLAG"] != DBNull.Value)
                    Source = dtOIAlgo.Rows[0]["OIB_SOURCE_FLAG"].ToString();
                else
                    Source = string.Empty;
                // Parsed once here for the blotter and algo calls; several later calls parse
                // txtOINumber.Text again instead.
                double OIID = gobjclsFunction.ConvertToDouble(txtOINumber.Text);
                if (gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIQuantityOnly)
                {
                    int iPos;
                    string strLogic = string.Empty;
                    // The tag value for the selected instruction type becomes strLogic, which is
                    // passed to OIAlgoModify further down.
                    string strSql = "SELECT OEIM_TAG_VALUE from OInstExecMaster where OEIM_INSTRUCTION_TYPE='" + SqlQuote(cboOIType.Text) + "' ";
                    DataTable dtAvail = gobjclsFunction.ExecuteReader(strSql);
                    // A null table leaves strLogic empty and carries on, while a table with no
                    // rows blocks the change outright.
                    if (dtAvail != null)
                    {
                        if (dtAvail.Rows.Count > 0)
                            strLogic = dtAvail.Rows[0]["OEIM_TAG_VALUE"].ToString();
                        else
                            return false;
                    }
                    // Only its OIB_ID is read, in the sliced check below, where zero skips the
                    // block.
                    BlotterQuantity lblotquantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);

                    #region Sliced OI Check BZ_ISSUE_294

                    // Only OIs whose latest row carries source flag "9" go on to the sliced and
                    // algo checks; every other source is allowed here.
                    if (dtOIAlgo == null || dtOIAlgo.Rows.Count <= 0 || Source != "9")
                        return true;

                    BlotterSnapShot objBlotSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OIID);
                    string strStatus = objBlotSnapShot.Status;
                    // A sliced OI is blocked only when the typed dealer is the logged-in user and
                    // the new quantity is below the original one; otherwise it falls through to
                    // the algo checks.
                    if (strStatus == "Sliced")
                    {
                        BlotterQuantity LblotQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        int iquantity = 0;
                        // With lot-based entry on and a non-equity instrument, the typed quantity
                        // counts lots, e.g. 3 lots with MKT_LOT 50 gives 150 units; without a
                        // matching lot row the typed number is used as is.
                        if ((clsBALCommon.gobjclsVariable.UserDrvOILot == 1) && cboInstrument.Text != "EQUITY")
                        {
                            string strqry = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlQuote(_tokenid) + "'";
                            DataTable dt = gobjclsFunction.ExecuteReaderMasters(strqry);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text) * gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString());
                            }
                            else
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                            }
                        }
                        else
                        {
                            iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                        }
                        // Example: original 200, new 150 units, same dealer as the login, so 150 <
                        // 200 and the query view opens instead of saving.
                        if (lblotquantity.OIB_ID != 0 && txtDealer.Text.Trim().ToString() == clsBALCommon.gobjclsVariable.LoginID
                            && iquantity < LblotQuantity.OriginalQuantity)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, string.Empty, string.Empty);
                            return false;
                        }
                    }

                    #endregion

                    int istatus = 0;
                    // The returned status string selects the path: "NONALGO" skips straight to the
                    // plain quantity check in the else branch.
                    string strAlgoStatus = clsBALCommon.gobjclsAlgo.AlgoBoundOI(OIID, true, out iPos);
                    if (strAlgoStatus != "NONALGO")
                    {
                        if (strAlgoStatus == "SINGLE_FULL")
                        {
                            // A return of 2 is read as the user declining, which stops the change
                            // with no algo request sent.
                            istatus = gobjclsFunction.MessageBoxShowReturn("The Current Algo bound to this OI will also get Modified."
                                + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                            if (istatus == 2)
                            {
                                return false;
                            }
                            // The full-bound algo is modified with both old and new price and old
                            // and new quantity; the old values come from the latest OI row.
                            if (!clsMain.gobjFrmMdi.OIAlgoModify(gobjclsFunction.ConvertToDouble(txtOINumber.Text), dtOIAlgo.Rows[0]["OIB_ORDER_TYPE"].ToString(), strLogic
                                , gobjclsFunction.ConvertToDouble(dtOIAlgo.Rows[0]["OIB_PRICE"].ToString()), gobjclsFunction.ConvertToDouble(txtPrice.Text), cboInstrument.Text
                                , true, gobjclsFunction.ConvertToDouble(dtOIAlgo.Rows[0]["OIB_QUANTITY"].ToString()), gobjclsFunction.ConvertToDouble(txtQuantity.Text)))
                            {
                                btnCancel.Enabled = true;
                                return false;
                            }
                        }
                        else if (gobjclsorderBlotter.GetOIAvailQuantity(gobjclsFunction.ConvertToDouble(txtOINumber.Text))
                                - (gobjclsFunction.ConvertToDouble(dtOIAlgo.Rows[0]["OIB_QUANTITY"].ToString())
                                - gobjclsFunction.ConvertToDouble(txtQuantity.Text)) < 0)
                        {
                            // Reached when the cut in quantity exceeds what is still available,
                            // e.g. available 40, old 100, new 50 gives 40 - 50 = -10; both buttons
                            // are disabled while the cancel is requested.
                            btnOk.Enabled = false;
                            btnCancel.Enabled = false;
                            // Only these statuses and "MULTI" raise a prompt; any other status
                            // leaves istatus at 0, so the cancel request goes ahead unasked.
                            if (strAlgoStatus == "SINGLE"
                                || strAlgoStatus == "MULTILEG"
                                || strAlgoStatus == "MULTILEG_FULL")
                            {
                                istatus = gobjclsFunction.MessageBoxShowReturn("The Current Algo bound to this OI will Cancelled."
                                    + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                            }
                            if (strAlgoStatus == "MULTI")
                            {
                                istatus = gobjclsFunction.MessageBoxShowReturn("All the Current Algos of this OI will also get Cancelled."
                                    + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                            }
                            if (istatus == 2)
                            {
                                return false;
                            }
                            // The cancel request takes the OI number as text; on failure only
                            // Cancel is re-enabled and the change stops.
                            if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(txtOINumber.Text))
                            {
                                btnCancel.Enabled = true;
                                return false;
                            }
                        }
                        else if (!clsMain.gobjFrmMdi.OIAlgoModify(gobjclsFunction.ConvertToDouble(txtOINumber.Text), dtOIAlgo.Rows[0]["OIB_ORDER_TYPE"].ToString(), strLogic
                                , gobjclsFunction.ConvertToDouble(dtOIAlgo.Rows[0]["OIB_PRICE"].ToString()), gobjclsFunction.ConvertToDouble(txtPrice.Text), cboInstrument.Text
                                , false, 0, 0))
                        {
                            // Price-only modify path: the false flag and zero quantities leave the
                            // algo quantity untouched; on failure Cancel is re-enabled and the
                            // change stops.
                            btnCancel.Enabled = true;
                            return false;
                        }

                        // MODIFY issue fix
                        BlotterQuantity LblotQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        // Same lot conversion as in the sliced check, repeated here after the algo
                        // has been modified or cancelled.
                        int iquantity = 0;
                        if ((clsBALCommon.gobjclsVariable.UserDrvOILot == 1) && cboInstrument.Text != "EQUITY")
                        {
                            string strqry = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlQuote(_tokenid) + "'";
                            DataTable dt = gobjclsFunction.ExecuteReaderMasters(strqry);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text) * gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString());
                            }
                            else
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                            }
                        }
                        else
                        {
                            iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                        }
                        // The new total may not fall below what is already out or filled, e.g. BSE
                        // 30 + NSE 20 out and 40 executed gives 90, so a new quantity of 80 is
                        // blocked.
                        if (iquantity < (LblotQuantity.BseOutQuantity + LblotQuantity.NseOutQuantity + LblotQuantity.ExecutedQuantity))
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, string.Empty, string.Empty);
                            return false;
                        }
                    }
                    else
                    {
                        // With no algo bound, the same floor of outstanding plus executed quantity
                        // applies; here the query also gets the form's market type and side.
                        BlotterQuantity LblotQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        int iquantity = 0;
                        if ((clsBALCommon.gobjclsVariable.UserDrvOILot == 1) && cboInstrument.Text != "EQUITY")
                        {
                            string strqry = "select MKT_LOT from SECURITY_EXCH_MAP where SEM_EXCH_SECURITY_ID = '" + SqlQuote(_tokenid) + "'";
                            DataTable dt = gobjclsFunction.ExecuteReaderMasters(strqry);
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text) * gobjclsFunction.ConvertToInt(dt.Rows[0]["MKT_LOT"].ToString());
                            }
                            else
                            {
                                iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                            }
                        }
                        else
                        {
                            iquantity = gobjclsFunction.ConvertToInt(txtQuantity.Text);
                        }
                        if (iquantity < (LblotQuantity.BseOutQuantity + LblotQuantity.NseOutQuantity + LblotQuantity.ExecutedQuantity))
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, cboMktType.Text, cboSide.Text);
                            return false;
                        }
                    }
                }

                // Added BZ_ISSUE_294

                #region Amend & Reassign
                else if (gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIQuantityRate)
                {
                    // Quantity and rate changes are checked only for source "9" OIs; any other
                    // source is allowed without further checks.
                    if (Source != "9")
                          return true;
                    BlotterSnapShot objBlotSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OIID);
                    string strStatus = objBlotSnapShot.Status;
                    // A sliced OI can never have its rate amended here; the query view opens and
                    // the change stops.
                    if (strStatus == "Sliced")
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                            , false, false, cboMktType.Text, cboSide.Text);
                        return false;
                    }
                    int iPos;
                    // Any bound algo must be cancelled, not modified: "MULTI" gets the all-algos
                    // wording, every other status gets the single-algo wording.
                    string strAlgoStatus = clsBALCommon.gobjclsAlgo.AlgoBoundOI(OIID, true, out iPos);
                    if (strAlgoStatus != "NONALGO")
                    {
                        int istatus = 0;
                        if (strAlgoStatus == "MULTI")
                        {
                            istatus = gobjclsFunction.MessageBoxShowReturn("All Algos bound to this OI will get Cancelled."
                                + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                        }
                        else
                        {
                            istatus = gobjclsFunction.MessageBoxShowReturn("The Current Algo bound to this OI will get Cancelled."
                                + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                        }
                        if (istatus == 2)
                        {
                            return false;
                        }
                        // A failed cancel request re-enables Cancel and stops the change.
                        if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(txtOINumber.Text))
                        {
                            btnCancel.Enabled = true;
                            return false;
                        }
                        BlotterQuantity lblotquantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        // Even after a successful cancel, any quantity still outstanding on NSE or
                        // BSE blocks the amend and opens the query view.
                        if (lblotquantity.NseOutQuantity + lblotquantity.BseOutQuantity > 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, string.Empty, string.Empty);
                            return false;
                        }
                    }
                    else
                    {
                        // With no algo, the amend goes ahead only when nothing is outstanding on
                        // either exchange.
                        BlotterQuantity lblotquantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        if (lblotquantity.NseOutQuantity + lblotquantity.BseOutQuantity > 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, cboMktType.Text, cboSide.Text);
                            return false;
                        }
                    }
                }
                #endregion

                #region Reassign

                else if (gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.OIReassign)
                {
                    // Reassignment is limited to user type 'H'; every other user type is blocked
                    // here with no message.
                    if (gobjclsLogin.UserType != 'H')
                    {
                        return false;
                    }
                    BlotterSnapShot objBlotSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterSnapShot(OIID);
                    int DealerID ;
                    Source = string.Empty;
                    // The source now comes from the blotter snapshot rather than the database row
                    // read at the top, and the later checks use this value.
                    Source = objBlotSnapShot.Source;
                    DealerID = objBlotSnapShot.DealerID;

                    // Part of issue fix for case - 1) Sliced OI 2) Assigned By LV on Dealer Squawk 3) Head UserType OK
                    if (!(Source == "9" ||(Source=="3" && DealerID.ToString()==clsBALCommon.gobjclsVariable.LoginID)))
                          return true;

                    string strStatus = objBlotSnapShot.Status;
                    // Sliced OIs cannot be reassigned, whichever source let them through.
                    if (strStatus == "Sliced")
                    {
                        clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                            , false, false, cboMktType.Text, cboSide.Text);
                        return false;
                    }
                    // For source "3", a pending amend or cancel request blocks the reassignment
                    // with an informational message rather than the query view.
                    if (Source == "3")
                    {
                        if (strStatus == "AmendReq"
                        || strStatus == "CancelReq")
                        {
                            gobjclsFunction.MessageBoxShow("Can not Reassign as Cancellation/Modification request is pending on this OI", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    int iPos;
                    // The same cancel-then-check sequence as in the amend branch: confirm, cancel
                    // every bound algo, then block if anything is still outstanding.
                    string strAlgoStatus = clsBALCommon.gobjclsAlgo.AlgoBoundOI(OIID, true, out iPos);
                    if (strAlgoStatus != "NONALGO")
                    {
                        int istatus = 0;
                        if (strAlgoStatus == "MULTI")
                        {
                            istatus = gobjclsFunction.MessageBoxShowReturn("All Algos bound to this OI will get Cancelled."
                                + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                        }
                        else
                        {
                            istatus = gobjclsFunction.MessageBoxShowReturn("The Current Algo bound to this OI will get Cancelled."
                                + Environment.NewLine + "Do you want to continue?", MessageBoxIcon.Question);
                        }
                        if (istatus == 2)
                        {
                            return false;
                        }
                        if (!clsMain.gobjFrmMdi.OIAlgoCancelReq(txtOINumber.Text))
                        {
                            btnCancel.Enabled = true;
                            return false;
                        }

                        BlotterQuantity lblotquantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        if (lblotquantity.NseOutQuantity + lblotquantity.BseOutQuantity > 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, string.Empty, string.Empty);
                            return false;
                        }
                    }
                    else
                    {
                        // With no algo bound, reassignment needs zero outstanding quantity on both
                        // NSE and BSE.
                        BlotterQuantity lblotquantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(OIID);
                        if (lblotquantity.NseOutQuantity + lblotquantity.BseOutQuantity > 0)
                        {
                            clsMain.gobjFrmMdi.gobjfrmBlotter.SHOW_OIQRY_FROM_ORDERBLOTTER(OIID, cboInstrument.Text
                                , false, false, cboMktType.Text, cboSide.Text);
                            return false;
                        }
                    }
                }

                #endregion

            }
            catch (Exception ex)
            {
                // Any failure above, including an empty OI row or a failed lookup, is logged under
                // the BAL category and treated as a block.
                gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.BAL, ex);
                return false;
            }
            // Reached when no rule blocked the change.
            return true;
        }
    }
}

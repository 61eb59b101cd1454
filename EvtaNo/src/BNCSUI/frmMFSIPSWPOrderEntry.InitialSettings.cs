/*
 * Fills and configures a mutual-fund SIP, SWP and XIP order-entry form from the scheme and AMC
 * master tables, the login's user type and global session values. PopulateSIPSWPOrderEntry looks
 * up one scheme and copies its NAV, face value, AMC name, cut-off and multiplier into the form. It
 * then sets the physical/demat radio buttons and sets cboSIPSWP.Text from an indicator character,
 * and that text later steers InitialSettings. The frequency combo is filled either from the
 * database through PopulateFrequencyType or with a fixed SWP list. InitialSettings sets
 * visibility, colours and settlement-type choices by mode, order type and user type, then reads
 * the current scheme ID and frequency for the max-period lookup. Most methods catch exceptions and
 * log them with the form and method name rather than rethrowing.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for frmMFSIPSWPOrderEntry.
    /// </summary>
    public partial class frmMFSIPSWPOrderEntry : System.Windows.Forms.Form
    {
        #region Populate Functions
        /// <summary>
        /// Loads one scheme's details into the form. The exchange code picks both the allowed-flag
        /// filter and the cut-off column. The indicator chooses the mode: 'I' for SIP, 'W' for SWP
        /// and 'X' for XIP. The scheme description, with " (ELSS)" appended when flagged, is
        /// returned through SchemeName.
        /// </summary>
        public void PopulateSIPSWPOrderEntry(string lsAMCId, string lsSchemeId, char chSIPSWPIndicator, string exch, out string SchemeName)
        {
            // SchemeName is set before the try block so the out parameter holds a value even when
            // no row matches or an exception is logged.
            SchemeName = String.Empty;
            string lsMSMCondition = string.Empty;
            string lsSQL = string.Empty;
            string strPhysicalYN = string.Empty;
            string strDematYN = string.Empty;
            try
            {
                // The exchange is trimmed before comparing, so " BSE " adds MSM_BSE_ALLOWED='Y'.
                // Any other exchange text adds no filter, so the scheme is found regardless of
                // exchange flags.
                if (exch.Trim() == "NSE")
                    lsMSMCondition = " and MSM_NSE_ALLOWED='Y'";
                else if (exch.Trim() == "BSE")
                    lsMSMCondition = " and MSM_BSE_ALLOWED='Y'";
                // The scheme master and AMC master are joined on the AMC id. Both ids pass through
                // EscapeSqlLiteral, so a quote inside an id is doubled before it lands in the
                // literal. The exchange filter is appended last.
                lsSQL = "SELECT MSM_AMC_ID ,MSM_SCHEME_ID , MSM_SCHEME_DESC  , NM_NAV_VALUE ,NM_NAV_DATE ,MSM_MIN_PUR_AMT,MSM_PURC_AMT_MULTIPLIER, MSM_ADDTNL_PUR_AMT ," +
                    "MSM_ADD_PUR_AMT_MUL ,MSM_MIN_REDEM_QTY,MSM_REDEM_QTY_MUL ,MSM_MIN_REDEM_AMT ,MSM_PUR_CUT_OFF,MSM_REDEM_CUT_OFF,MSM_NSE_PUR_CUT_OFF,MSM_BSE_PUR_CUT_OFF, MSM_UNIT_FACE_VALUE , AMC_NAME ,MSM_EXIT_LOAD , " +
                    "MSM_ELSS_FLAG , MSM_BSE_REDEM_CUT_OFF , MSM_NSE_REDEM_CUT_OFF, MSM_PHYSICAL_YN, MSM_DEMAT_YN " +
                    " FROM MF_SCHEME_MASTER M, AMC_MASTER A WHERE M.MSM_AMC_ID = A.AMC_ID " +
                    " and   MSM_AMC_ID = '" + EscapeSqlLiteral(lsAMCId) + "' " +
                    " and MSM_SCHEME_ID = '" + EscapeSqlLiteral(lsSchemeId) + "' " + lsMSMCondition + "";

                // If the result is null or has no rows, the text fields keep their previous
                // values, but the frequency setup after the loop still runs.
                DataTable ldaAmc = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);
                if (ldaAmc != null && ldaAmc.Rows.Count > 0)
                {
                    // Each row overwrites the same controls, so if more than one row came back,
                    // the last row's values are the ones left on screen.
                    for (int i = 0; i < ldaAmc.Rows.Count; i++)
                    {
                        double lsFaceValue = Convert.ToDouble(ldaAmc.Rows[i]["MSM_UNIT_FACE_VALUE"]);
                        double lsNavValue = Convert.ToDouble(ldaAmc.Rows[i]["NM_NAV_VALUE"]);

                        // A negative value leaves the box unchanged. Otherwise face value 10 shows
                        // as "10.00", and a NAV of 12.3456789 shows as "12.3457".
                        if (lsFaceValue >= 0)
                        { txtFaceVal.Text = lsFaceValue.ToString("0.00"); }
                        if (lsNavValue >= 0)
                        { txtNAV.Text = lsNavValue.ToString("0.0000"); }

                        // When the ELSS flag is "Y", a description "Growth Fund" comes back as
                        // "Growth Fund (ELSS)".
                        if (ldaAmc.Rows[i]["MSM_ELSS_FLAG"].ToString() == "Y")
                            SchemeName = ldaAmc.Rows[i]["MSM_SCHEME_DESC"].ToString() + " (ELSS)";
                        else
                            SchemeName = ldaAmc.Rows[i]["MSM_SCHEME_DESC"].ToString();

                        txtAMCName.Text = ldaAmc.Rows[i]["AMC_NAME"].ToString();
                        txtNavDate.Text = ldaAmc.Rows[i]["NM_NAV_DATE"].ToString();
                        strPhysicalYN = ldaAmc.Rows[i]["MSM_PHYSICAL_YN"].ToString();
                        strDematYN = ldaAmc.Rows[i]["MSM_DEMAT_YN"].ToString();

                        // For user type 'T', the radio buttons follow only the scheme's physical
                        // and demat flags. No client privilege is consulted.
                        if (clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // A physical-only scheme checks Physical and disables Demat so it
                            // cannot be picked.
                            if (strPhysicalYN == "Y" && strDematYN == "N")
                            {
                                rdoPhysical.Checked = true;
                                rdoDemat.Checked = false;
                                rdoDemat.Enabled = false;
                            }
                            else if (strPhysicalYN == "N" && strDematYN == "Y")
                            {
                                rdoDemat.Checked = true;
                                rdoPhysical.Checked = false;
                                rdoPhysical.Enabled = false;
                            }
                            else if (strPhysicalYN == "Y" && strDematYN == "Y")
                            {
                                // When both modes are allowed, Demat is preselected. In this
                                // branch the Enabled state of Physical is not touched.
                                rdoDemat.Checked = true;
                            }
                            else if (strPhysicalYN == "N" && strDematYN == "N")
                            {
                                // In this branch the message does not stop the method, so the
                                // cut-off, mode label and frequency are still filled.
                                MessageBox.Show("No privileges for selected scheme.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        else if (clsBALCommon.gobjclsLogin.UserType == 'O')
                        {
                            // For user type 'O', the client privilege flag decides whether
                            // physical holdings are permitted at all.
                            if (RaldeVia.MiraVex.clsVariables.gstrMFDClientPriv == "Y")
                            {
                                if (strPhysicalYN == "Y" && strDematYN == "N")
                                {
                                    rdoPhysical.Checked = true;
                                    rdoDemat.Checked = false;
                                    rdoDemat.Enabled = false;
                                }
                                else if (strPhysicalYN == "N" && strDematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (strPhysicalYN == "Y" && strDematYN == "Y")
                                {
                                    // Physical is re-enabled here because an earlier call on the
                                    // same form may have disabled it in another branch.
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Enabled = true;
                                }
                                else if (strPhysicalYN == "N" && strDematYN == "N")
                                {
                                    MessageBox.Show("No privileges for selected scheme.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    // Returning here skips the cut-off, mode label and frequency
                                    // setup for this scheme.
                                    return;
                                }
                            }
                            else if (RaldeVia.MiraVex.clsVariables.gstrMFDClientPriv == "N")
                            {
                                // Without the client privilege, a physical-only scheme is refused
                                // and the method returns before any mode setup.
                                if (strPhysicalYN == "Y" && strDematYN == "N")
                                {
                                    MessageBox.Show("Client does not have privilege to place MF orders on selected scheme.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else if (strPhysicalYN == "N" && strDematYN == "Y")
                                {
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (strPhysicalYN == "Y" && strDematYN == "Y")
                                {
                                    // Without the privilege, a scheme that allows both modes is
                                    // forced to Demat, and Physical is disabled.
                                    rdoDemat.Checked = true;
                                    rdoPhysical.Checked = false;
                                    rdoPhysical.Enabled = false;
                                }
                                else if (strPhysicalYN == "N" && strDematYN == "N")
                                {
                                    MessageBox.Show("Client does not have privilege to place order on selected scheme.", "OBDAVIO BaNCS Securities Trading", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                            }
                        }


                        // The indicator decides the mode label, which cut-off column is shown and
                        // which extra field is filled.
                        if (chSIPSWPIndicator == Convert.ToChar("I"))
                        {
                            cboSIPSWP.Text = "SIP";

                            // NSE and BSE have their own purchase cut-off columns. Any other
                            // exchange falls back to the generic purchase cut-off.
                            if (exch.Trim() == "NSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_NSE_PUR_CUT_OFF"].ToString();
                            else if (exch.Trim() == "BSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_BSE_PUR_CUT_OFF"].ToString();
                            else
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_PUR_CUT_OFF"].ToString();

                            txtPurchaseMultiple.Text = Convert.ToDouble(ldaAmc.Rows[i]["MSM_PURC_AMT_MULTIPLIER"].ToString()).ToString("0.00");

                        }
                        else if (chSIPSWPIndicator == Convert.ToChar("W"))
                        {
                            cboSIPSWP.Text = "SWP";

                            // SWP uses the redemption cut-off columns instead of the purchase
                            // ones.
                            if (exch.Trim() == "BSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_BSE_REDEM_CUT_OFF"].ToString();
                            else if (exch.Trim() == "NSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_NSE_REDEM_CUT_OFF"].ToString();
                            else
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_REDEM_CUT_OFF"].ToString();

                            // The exit load is shown as a percentage, for example 1 becomes "1.00
                            // %". The label is only visible in SWP mode.
                            lblExitLoad.Text = Convert.ToDouble(ldaAmc.Rows[i]["MSM_EXIT_LOAD"].ToString()).ToString("0.00") + " %";
                        }
                        else if (chSIPSWPIndicator == Convert.ToChar("X"))
                        {
                            // XIP takes its cut-off and multiplier from the same purchase columns
                            // as SIP.
                            cboSIPSWP.Text = "XIP";

                            if (exch.Trim() == "NSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_NSE_PUR_CUT_OFF"].ToString();
                            else if (exch.Trim() == "BSE")
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_BSE_PUR_CUT_OFF"].ToString();
                            else
                                txtCutoff.Text = ldaAmc.Rows[i]["MSM_PUR_CUT_OFF"].ToString();

                            txtPurchaseMultiple.Text = Convert.ToDouble(ldaAmc.Rows[i]["MSM_PURC_AMT_MULTIPLIER"].ToString()).ToString("0.00");

                        }
                    }
                }
                // This frequency setup runs after the row loop, so it happens even when the scheme
                // lookup returned no rows.
                if (chSIPSWPIndicator == Convert.ToChar("I"))
                {
                    // For SIP, the frequency list and the end-date range are rebuilt only when
                    // gnOrderType is 1. Other order types keep whatever the combo already holds.
                    if (clsVariables.gnOrderType == 1)
                    {
                        // The items are cleared first because PopulateFrequencyType only appends.
                        cmbFrequency.Items.Clear();
                        PopulateFrequencyType(lsSchemeId, "SIP");
                        // Spaces in the start-date text are replaced with slashes before it is
                        // parsed under the current culture. The end date may not precede the start
                        // and defaults to 365 days after it. Unparsable text throws, and the catch
                        // below logs it.
                        dtpSIPEndDate.MinDate = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/"));
                        dtpSIPEndDate.Value = Convert.ToDateTime(cboSIPStartDate.Text.Replace(" ", "/")).AddDays(365);

                        // Scheme details are loaded after the frequency combo is filled, so the
                        // combo already has its selection at that point.
                        PopulateSchemeDetails("SIP", false);
                    }
                }
                else if (chSIPSWPIndicator == Convert.ToChar("W"))
                {
                    // The SWP frequencies are a fixed list that does not depend on the scheme or
                    // the exchange.
                    PopulateFrequencyForSWP();
                }
                else if (chSIPSWPIndicator == Convert.ToChar("X"))
                {
                    // XIP reads the frequency rows stored under the "SIP" type. Unlike SIP, it
                    // does this regardless of gnOrderType and sets no end-date range.
                    cmbFrequency.Items.Clear();
                    PopulateFrequencyType(lsSchemeId, "SIP");
                    PopulateSchemeDetails("SIP", false);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the caller receives SchemeName as
                // far as it was set.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "PopulateSIPSWPOrderEntry", ex);
            }
        }

        /// <summary>
        /// Clearing first keeps repeated calls from duplicating entries. MONTHLY is preselected out
        /// of the four fixed choices.
        /// </summary>
        public void PopulateFrequencyForSWP()
        {
            cmbFrequency.Items.Clear();
            cmbFrequency.Items.Add("MONTHLY");
            cmbFrequency.Items.Add("QUARTERLY");
            cmbFrequency.Items.Add("HALF YEARLY");
            cmbFrequency.Items.Add("YEARLY");
            cmbFrequency.Text = "MONTHLY";
        }

        /// <summary>
        /// Reads the distinct frequency codes allowed for the scheme, the given type and the
        /// exchange currently shown in cboExch, and appends one display name per known code.
        /// </summary>
        private void PopulateFrequencyType(string lsSchemeId, string SipSwpindicator)
        {
            try
            {
                // The exchange comes from cboExch, so that combo has to hold the right exchange
                // before this runs. All three values are passed through EscapeSqlLiteral.
                string sqlcmd = "select Distinct MSM_FREQUENCY_TYPE from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + EscapeSqlLiteral(lsSchemeId) + "' and  MSM_SIP_SWP_TYPE = '" + EscapeSqlLiteral(SipSwpindicator) + "' " +
                    "and MSM_EXCHANGE_ID='" + EscapeSqlLiteral(cboExch.Text.Trim()) + "' and MSM_MF_SIP_ALLOWED='Y' ";
                DataTable dsFrequencyType = new DataTable();

                dsFrequencyType = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlcmd);
                // With no rows, the combo keeps whatever the caller left in it, which after the
                // callers' Clear is an empty list.
                if (dsFrequencyType != null && dsFrequencyType.Rows.Count > 0)
                {
                    for (int i = 0; i < dsFrequencyType.Rows.Count; i++)
                    {
                        // Codes are compared after ToUpper, so "m" and "M" both add MONTHLY. Codes
                        // other than D, M, Q, H, Y, W and F add nothing.
                        if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "D")
                        {
                            cmbFrequency.Items.Add("DAILY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "M")
                        {
                            cmbFrequency.Items.Add("MONTHLY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Q")
                        {
                            cmbFrequency.Items.Add("QUARTERLY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "H")
                        {
                            cmbFrequency.Items.Add("HALF YEARLY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Y")
                        {
                            cmbFrequency.Items.Add("YEARLY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "W")
                        {
                            cmbFrequency.Items.Add("WEEKLY");
                        }
                        else if (dsFrequencyType.Rows[i]["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "F")
                        {
                            cmbFrequency.Items.Add("FORTNIGHTLY");
                        }

                    }
                    // In XIP mode, when MONTHLY is offered, it is selected and the combo is
                    // locked. Otherwise its Enabled state is not changed here.
                    if (cboSIPSWP.Text == "XIP")
                    {
                        if (cmbFrequency.Items.Contains("MONTHLY"))
                        {
                            cmbFrequency.Text = "MONTHLY";
                            cmbFrequency.Enabled = false;
                        }
                    }

                    // MONTHLY is the default when present, otherwise the first item is selected.
                    // If every returned code was unrecognised, the list is empty and SelectedIndex
                    // = 0 throws ArgumentOutOfRangeException, which the catch logs.
                    if (cmbFrequency.Items.Contains("MONTHLY"))
                        cmbFrequency.Text = "MONTHLY";
                    else
                        cmbFrequency.SelectedIndex = 0;
                }

            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "PopulateFrequencyType", ex);
            }
        }
        /// <summary>
        /// Fills cboUCC with the UCC values registered for the client. Items are appended without
        /// clearing, so calling this again adds to the existing list.
        /// </summary>
        private void PopulateUCC(string lsClientId)
        {
            try
            {
                string sqlcmd = "select UCC from REGISTERED_HOLDERS_DETAILS where CLIENT_ID = '" + EscapeSqlLiteral(lsClientId) + "'";
                DataTable dsUCC = new DataTable();

                dsUCC = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sqlcmd);
                if (dsUCC != null && dsUCC.Rows.Count > 0)
                {
                    for (int i = 0; i < dsUCC.Rows.Count; i++)
                    {
                        cboUCC.Items.Add(dsUCC.Rows[i]["UCC"]);
                        // The selection is set inside the loop, so it stays on the first item
                        // however many rows are added.
                        cboUCC.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "PopulateUCC", ex);
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can be placed inside a quoted SQL literal.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            // Doubles each single quote, so "AB'C" becomes "AB''C". A null input returns null, and
            // string concatenation in the callers turns that into nothing between the quotes.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion //End of Populate Functions

        #region Initialization
        /// <summary>
        /// This function is to handle all necessary settings to be done during
        /// formload.Initializing.
        /// </summary>
        private void InitialSettings()
        {
            // Clears the error text, hides the scheme-id field and locks the exchange combo before
            // any mode-specific setup.
            lblErrMsg.Text = string.Empty;
            lblSchId.Visible = false;
            txtSchID.Visible = false;
            cboExch.Enabled = false;
            string clientType = string.Empty;
            bool isNRI = false;

            try
            {
                lblMaxPeriodValue.Text = "";
                // The OPERATOR_SPEEDEX_USER type gets its client id from the global session value
                // as read-only text, and the retain checkbox is hidden. All other users can type a
                // client id.
                if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    chkRetain.Visible = false;
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.ReadOnly = true;
                }
                else
                {
                    txtClientId.ReadOnly = false;
                    chkRetain.Visible = true;
                }

                // The mandate controls appear only in XIP mode. Every mode branch below reads
                // cboSIPSWP.Text, which PopulateSIPSWPOrderEntry sets from its indicator. With any
                // other text, only the common settings at the end are applied.
                if (cboSIPSWP.Text == "XIP")
                {
                    cboMandateID.Enabled = true;
                    cboMandateID.Visible = true;
                }
                else
                {
                    cboMandateID.Enabled = false;
                    cboMandateID.Visible = false;
                    lblMandateID.Visible = false;
                    lblMandateID.Enabled = false;
                }

                if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
                {
                    // Order type 2 relabels the action button "Modify" and locks the client id for
                    // every user type. User type 'T' also loses the retain checkbox.
                    if (clsVariables.gnOrderType == 2)
                    {
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }


                        btnSIPSWP.Text = "Modify";
                        txtClientId.Enabled = false;


                        // The settlement-type combo is shown only when it already holds text.
                        if (string.IsNullOrEmpty(cboSettType.Text))
                        {
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }
                        else
                        {
                            cboSettType.Visible = true;
                            lblSettType.Visible = true;
                        }
                    }
                    else if (clsVariables.gnOrderType == 1)
                    {
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            // When the form was opened from the unit-holding screen, the client
                            // cannot be changed. Otherwise the client field and the retain
                            // checkbox are editable.
                            if (!clsVariables.isInvokdedFromUnitHolding)
                            {
                                txtClientId.Enabled = true;
                                chkRetain.Enabled = true;
                                // A retained client is restored and validated. If ChkClientIsValid
                                // fails, the method returns early and skips the rest of the setup,
                                // including the max-period lookup and the read-only and length
                                // settings at the end.
                                if (!string.IsNullOrEmpty(clsVariables.gsSIPRetainedClient))
                                {
                                    txtClientId.Text = clsVariables.gsSIPRetainedClient;
                                    if (txtClientId.Text != string.Empty)
                                    {
                                        if (!ChkClientIsValid())
                                            return;
                                    }
                                    chkRetain.Checked = true;
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                txtClientId.Enabled = false;
                                chkRetain.Enabled = false;
                            }
                        }

                        // The OPERATOR_SPEEDEX_USER type takes the client type from a global
                        // session value. Other users look it up by client id, and that lookup also
                        // sets isNRI.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            clientType = clsVariables.gstrOWSClientType;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out isNRI, out clientType);
                        }

                        // For "NR" clients, GetNRISettlementType fills cboSettType. An empty
                        // return with items present shows the combo. Any returned text is shown as
                        // the error message, and the combo is cleared and hidden.
                        if (clientType == "NR")
                        {
                            // The SIP and XIP path passes "W" as the third argument here, whereas
                            // the SWP branch passes "I".
                            string lSettType = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), "W", 'M', 'C', txtClientId.Text.Trim(), isNRI);
                            if (lSettType == string.Empty && cboSettType.Items.Count > 0)
                            {
                                cboSettType.Visible = true;
                                lblSettType.Visible = true;
                                cboSettType.Enabled = true;
                            }
                            else
                            {
                                lblErrMsg.Text = "";
                                lblErrMsg.Text = lSettType;
                                lblErrMsg.Visible = true;
                                cboSettType.Items.Clear();
                                cboSettType.Visible = false;
                                lblSettType.Visible = false;
                            }
                        }
                        else
                        {
                            // Non-"NR" clients get no settlement-type choice, so the list is
                            // cleared and hidden.
                            cboSettType.Items.Clear();
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }

                    }

                    // The purchase modes use the buy colour, hide the redeem panel and lock the
                    // values that come from the scheme master.
                    this.BackColor = clsVariables.buyColor;
                    pnlPurchase.BackColor = clsVariables.buyColor;

                    pnlRedeem.Visible = false;
                    txtMinPurAmt.Enabled = false;
                    txtMaxPurAmt.Enabled = false;
                    txtPurchaseMultiple.Enabled = false;
                    lblExitloadName.Visible = false;
                    lblExitLoad.Visible = false;
                    txtCutoff.Enabled = false;
                    txtFaceVal.Enabled = false;
                    // The hold flag is reset to false each time the purchase modes are set up.
                    mbHoldClicked = false;

                    // The OPERATOR_SPEEDEX_USER type sees the bank controls and a disabled Hold
                    // button. Other users see neither, and the DP controls stay hidden for
                    // everyone.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = true;
                        cboBankName.Visible = true;
                        lblBankDetails.Visible = true;
                        cboBankDetails.Visible = true;
                        cmdHold.Visible = true;
                        cmdHold.Enabled = false;
                        chkRetain.Visible = false;
                    }
                    else
                    {
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;
                        cmdHold.Visible = false;
                        chkRetain.Visible = true;
                    }
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    // SWP modify mode relabels the button and locks the client id. Unlike SIP, it
                    // does not change the settlement-type visibility.
                    if (clsVariables.gnOrderType == 2)
                    {
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            txtClientId.Enabled = false;
                            chkRetain.Enabled = false;
                        }
                        btnSIPSWP.Text = "Modify";
                        txtClientId.Enabled = false;
                    }
                    else if (clsVariables.gnOrderType == 1)
                    {
                        // New SWP orders follow the same client-retain, client-type and NRI
                        // settlement-type steps as the SIP branch.
                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == 'T')
                        {
                            if (!clsVariables.isInvokdedFromUnitHolding)
                            {
                                txtClientId.Enabled = true;
                                chkRetain.Enabled = true;

                                if (!string.IsNullOrEmpty(clsVariables.gsSIPRetainedClient))
                                {
                                    txtClientId.Text = clsVariables.gsSIPRetainedClient;

                                    if (txtClientId.Text != string.Empty)
                                    {
                                        if (!ChkClientIsValid())
                                            return;
                                    }
                                    chkRetain.Checked = true;
                                }
                                else
                                {
                                    chkRetain.Checked = false;
                                }
                            }
                            else
                            {
                                txtClientId.Enabled = false;
                                chkRetain.Enabled = false;
                            }
                        }

                        if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                        {
                            clientType = clsVariables.gstrOWSClientType;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.GetClientType(txtClientId.Text.Trim(), out isNRI, out clientType);
                        }

                        if (clientType == "NR")
                        {
                            string lSettType = clsBALCommon.gobjclsFunction.GetNRISettlementType(ref cboSettType, cboExch.Text.Trim(), "I", 'M', 'C', txtClientId.Text.Trim(), isNRI);
                            if (lSettType == string.Empty && cboSettType.Items.Count > 0)
                            {
                                cboSettType.Visible = true;
                                lblSettType.Visible = true;
                                cboSettType.Enabled = true;
                            }
                            else
                            {
                                lblErrMsg.Text = "";
                                lblErrMsg.Text = lSettType;
                                lblErrMsg.Visible = true;
                                cboSettType.Items.Clear();
                                cboSettType.Visible = false;
                                lblSettType.Visible = false;
                            }
                        }
                        else
                        {
                            cboSettType.Items.Clear();
                            cboSettType.Visible = false;
                            lblSettType.Visible = false;
                        }

                    }

                    // Redemption uses the sell colour. New orders default the redemption basis to
                    // units.
                    this.BackColor = clsVariables.sellColor;
                    if (clsVariables.gnOrderType == 1)
                    {
                        rdUnits.Checked = true;
                    }
                    pnlPurchase.Visible = false;
                    pnlRedeem.Visible = true;
                    pnlRedeem.BackColor = clsVariables.sellColor;
                    // The redeem panel is moved to the purchase panel's position so it takes the
                    // same place on the form while the purchase panel is hidden.
                    pnlRedeem.Top = pnlPurchase.Top;
                    pnlRedeem.Left = pnlPurchase.Left;
                    txtMinRdmAmt.Enabled = false;
                    txtMinUnits.Enabled = false;
                    lblExitloadName.Visible = true;
                    lblExitLoad.Visible = true;

                    // In SWP mode, both user types have the DP, bank and Hold controls hidden. The
                    // branches differ only in whether the retain checkbox is shown.
                    if (clsBALCommon.gobjclsLogin.UserType == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {

                        lblDPName.Visible = false;
                        cboDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = false;
                        cboBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankDetails.Visible = false;
                        cmdHold.Visible = false;
                        cmdHold.Enabled = false;
                        chkRetain.Visible = false;
                    }
                    else
                    {
                        lblDPName.Visible = false;
                        lblDPDetails.Visible = false;
                        cboDPName.Visible = false;
                        cboDPDetails.Visible = false;
                        lblBankName.Visible = false;
                        lblBankDetails.Visible = false;
                        cboBankName.Visible = false;
                        cboBankDetails.Visible = false;
                        cmdHold.Visible = false;
                        chkRetain.Visible = true;
                    }
                }


                // The max period is looked up with whatever scheme id and frequency text the form
                // holds at this moment.
                PopulateMaxPeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                // Forcing upper case makes typed client ids match the stored form regardless of
                // how they were entered.
                txtClientId.CharacterCasing = CharacterCasing.Upper;

                lblErrMsg.Text = string.Empty;

                txtSchID.ReadOnly = true;
                txtSchemeName.ReadOnly = true;
                txtFaceVal.ReadOnly = true;
                txtCutoff.ReadOnly = true;
                txtNAV.ReadOnly = true;
                txtAMCName.ReadOnly = true;
                cboSIPSWP.ForeColor = System.Drawing.Color.Black;
                // The amount boxes accept up to 21 characters and the units box up to 23, and all
                // three are right-aligned.
                txtRdmAmt.MaxLength = 21;
                txtAmount.MaxLength = 21;
                txtUnits.MaxLength = 23;

                txtRdmAmt.TextAlign = HorizontalAlignment.Right;
                txtAmount.TextAlign = HorizontalAlignment.Right;
                txtUnits.TextAlign = HorizontalAlignment.Right;
            }
            catch (Exception ex)
            {
                // Errors are logged rather than rethrown, so the form still opens with whatever
                // setup had completed.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "InitialSettings", ex);
            }
        }
        #endregion//End of Initialization

        /// <summary>
        /// Closes the form through the instance referenced by the MDI form's field, not through
        /// this.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If that field is null, the resulting exception is caught and logged.
                clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "btnCancel_Click", ex);
            }
        }

        #region Subscribe events
        /// <summary>
        /// Subscribes the form to the order socket's response events.
        /// </summary>
        private void SubscribeEvents()
        {
            // Does nothing while the socket is null. Each call adds another set of handlers, so
            // calling it twice makes every handler run twice per event.
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.OnInternalErrorReceived += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalErrorReceived);
                    mobjMatrixSock.OnInternalOrderConfReceived += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceived);
                    mobjMatrixSock.OnExchangeModCanConfReceived += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnExchangeModCanConfReceived);

                    // The socket's equity offline order-entry and modify response events are
                    // routed to the MF SIP instruction handlers on this form.
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received += new EvtaNo.BNCSUI.clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MF_OFFLINE_SIP_ORDER_INSTR_MODIFY_RSP_Received);
                    mobjMatrixSock.OnInternalOrderConfReceivedXSIP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_OnInternalOrderConfReceivedXSIP);
                    mobjMatrixSock.TC_INT_OFF_MF_XSIP_OE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_OFF_MF_XSIP_OE_RESP_Received);
                    mobjMatrixSock.TC_INT_MANDATE_QRY_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_MANDATE_QRY_RESP_Received);
                    mobjMatrixSock.TC_INT_UTIL_AMT_MANDATE_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UTIL_AMT_MANDATE_Received);
                    mobjMatrixSock.TC_INT_UCC_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_UCC_RESP_Received);
                    mobjMatrixSock.OnMFDFolioRespReceived += new clsSocketLayer.DataReceivedEventHandler(OnMFDFolioRespReceived);
                }
            }
            catch (Exception ex)
            {
                // A failure while attaching is logged, and any handlers attached before the
                // failure stay attached.
                clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Development, "frmMFSIPSWPOrderEntry", "SubscribeEvents", ex);
            }
        }
        #endregion

    }
}

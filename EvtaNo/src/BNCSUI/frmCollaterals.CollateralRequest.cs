/*
 * Runs the collateral inquiry on the collaterals form: the user picks a security, then a button
 * validates the client and sends a binary request to the order server. The security can come from
 * a prefix-match dropdown or from a security list form shared on the MDI parent. The click path
 * runs validateCollateralDetails, which reads the client type and strategy from the master tables
 * into form fields. populateStrategy then turns that strategy and the segment combo into
 * strategySegment and strategyExchange. Those fields, with the client and security text, fill a
 * fixed-width struct that is serialized and passed to SendDataToOrs.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using static System.Convert;
using static System.DateTime;
using static RaldeVia.MiraVex.clsBALCommon;
using static RaldeVia.MiraVex.clsConstantsEnums;
using static RaldeVia.MiraVex.clsFunctions;
using static RaldeVia.MiraVex.clsVariables;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals : Form
    {
         /// <summary>
         /// Any edit to the security field clears the last validation message, so an old error does
         /// not stay on screen while the user retypes.
         /// </summary>
         private void txtSecurityId_TextChanged(object sender, EventArgs e)
         {
             try
             {
                 lblErrorMsg.Text = String.Empty;
             }
             catch (Exception ex)
             {
                  // Each handler here logs its exception and returns instead of rethrowing, so a
                  // failure never leaves a UI event unhandled.
                  gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "txtSecurityId_TextChanged",
                  ex);
             }
         }

         private void txtSecurityId_KeyDown(object sender, KeyEventArgs e)
         {
             try
             {
                 // Down arrow opens the prefix-match dropdown built from the current text.
                 if (e.KeyCode == Keys.Down)
                 {
                     SecuritySearch();
                 }

                 // Shift with F7 opens the full security list. The event's key code covers the
                 // usual case. The GetKeyState checks read a key's state directly, so the
                 // combination is also caught when the event arrives for the Shift key itself.
                 if (e.Shift || e.KeyCode == Keys.ShiftKey)
                 {
                     if (e.KeyCode == Keys.F7 || GetKeyState(118) == -127 || GetKeyState(118) == -128)
                     {
                         ShowSecurityList();
                     }
                 }

             }
             catch (Exception ex)
             {
                 gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "txtSecurityId_KeyDown",
                 ex);
             }

         }

         /// <summary>
         /// Double-click is a mouse route to the same full security list as Shift+F7.
         /// </summary>
         private void txtSecurityId_DoubleClick(object sender, EventArgs e)
         {
             try
             {
                 ShowSecurityList();
             }
             catch (Exception ex)
             {
                 gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "txtSecurityId_DoubleClick",
                  ex);
             }
         }

         /// <summary>
         /// The security list is one form stored on the MDI parent. It is created and shown on the
         /// first call and reused after that. Each call tags it with this form's enum value,
         /// subscribes SetSecurityDataSent and seeds the symbol filter from the trimmed text. The
         /// filter is equity on exchange ALL.
         /// </summary>
         private void ShowSecurityList()
         {
             try
             {
                 if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                 {
                     clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                     // Owning the list by the MDI parent keeps it in front of the main window and
                     // ties it to that window's lifetime.
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = EnumForms.frmgridNetstopReport;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.Trim();
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                 }
                 else
                 {
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = EnumForms.frmgridNetstopReport;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += SetSecurityDataSent;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = "ALL";
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.Trim();
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = "EQUITY";
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                     // A reused list gets LoadForm after the new filter values are set, so it
                     // reloads with them. A newly created list gets no explicit LoadForm call
                     // here.
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                 }

             }
             catch (Exception ex)
             {
                 gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "ShowSecurityList",
                 ex, String.Empty);
             }
         }

         /// <summary>
         /// Callback raised by the shared security list. It acts only when the list carries this
         /// form's enum tag. It copies the chosen symbol into the text box, hides the list so it
         /// can be reused and unsubscribes. After that, a later pick does not write into this form
         /// until ShowSecurityList subscribes again.
         /// </summary>
         private void SetSecurityDataSent(EnumForms penumForm)
         {
             try
             {
                 if (penumForm == EnumForms.frmgridNetstopReport && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                 {
                     txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                     clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= SetSecurityDataSent;
                 }
             }
             catch (Exception ex)
             {
                 gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "SetSecurityDataSent",
                 ex, String.Empty);
             }

         }

         /// <summary>
         /// Builds a dropdown of security ids that start with the typed text, for equity on
         /// exchange id ALL, and shows it as a modal list just under this form. Every call creates
         /// a new frmList and stores it on the MDI parent in place of the previous one.
         /// </summary>
         private void SecuritySearch()
         {
             string strQuery, iSegment = "EQUITY", iExchange = "ALL";

             try
             {
                 clsMain.gobjFrmMdi.gobjfrmList = new frmList();
                 clsMain.gobjFrmMdi.gobjfrmList.LeftMargin = txtSecurityId.Left;

                 // Single quotes are doubled so the typed text stays inside the quoted SQL
                 // literal. The trailing % in the query makes it a prefix match, so typing INF
                 // matches every id that begins with INF.
                 var securityText = txtSecurityId.Text.Trim().Replace("'", "''");

                 if (iSegment == "EQUITY")
                     strQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID FROM SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like '" + securityText + "%' and INSTRUMENT_NAME='" + iSegment + "' and SEM_EXM_EXCH_ID = '" + iExchange + "' ";
                 else
                     strQuery = "SELECT DISTINCT SYMBOL FROM SECURITY_EXCH_MAP where SYMBOL like '" + securityText + "%' and INSTRUMENT_NAME='" + iSegment + "' and SEM_EXM_EXCH_ID = '" + iExchange + "' ";

                 var dt = gobjclsFunction.CommonDatabaseQueryMasters(strQuery);

                 // A null table leaves the new list empty. The dialog below is then skipped, the
                 // same as for a query that returns no rows.
                 if (dt != null)
                 {
                     clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Clear();

                     if (dt.Rows.Count > 0)
                     {
                         for (var i = 0; i < dt.Rows.Count; i++)
                             clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dt.Rows[i][0]);
                     }
                 }

                 // The list is placed 2 pixels below this form's bottom edge and lined up with the
                 // text box. For example, a form at Top 100 with Height 300 puts the list at Top
                 // 402.
                 clsMain.gobjFrmMdi.gobjfrmList.Top = this.Top + this.Height + 2;
                 clsMain.gobjFrmMdi.gobjfrmList.Left = this.Left + txtSecurityId.Left;
                 clsMain.gobjFrmMdi.gobjfrmList.Width = txtSecurityId.Width;

                 // The dialog opens only when at least one id matched, with the first item
                 // preselected. ShowDialog blocks until the list closes.
                 if (clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Count > 0)
                 {
                     clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.SelectedItem = clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items[0];
                     clsMain.gobjFrmMdi.gobjfrmList.TopLevel = true;
                     clsMain.gobjFrmMdi.gobjfrmList.EnumForm = EnumForms.frmgridNetstopReport;
                     clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
                 }

             }

             catch (Exception ex)
             {
                 gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "SecuritySearch", ex);
             }
         }

    
        private void btnCollaterals_Click(object sender, EventArgs e)
        {
            try
            {
                collaterals_Click();
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "btnCollaterals_Click",
                 ex);
            }
        }

        
        /// <summary>
        /// Resets the grid, validates, locks the inputs and sends one request chosen by the segment
        /// combo. Non-MF uses SendCollateralDetailsReq, and MF or ALL use
        /// SendMFCollateralDetailsReq. Any other combo text sends nothing, although the inputs are
        /// still locked.
        /// </summary>
        private void collaterals_Click()
        {
            try
            {
                lblErrorMsg.Text = String.Empty;
                fpsCollDetails_Sheet.Rows.Clear();
                // Leaves five empty rows in place of any earlier results.
                fpsCollDetails_Sheet.RowCount = 5;
                // clear if previous data is there.
                if (validateCollateralDetails())
                {
                    // These inputs stay disabled after the send. Nothing in this method turns them
                    // back on, so the button cannot start a second request from here.
                    btnCollaterals.Enabled = false;
                    txtClientId.Enabled = false;
                    cboSegment.Enabled = false;
                    txtSecurityId.Enabled = false;
                    // totalLimit restarts at zero for each inquiry.
                    totalLimit = 0.00;
                    if (cboSegment.Text == "Non-MF")
                    {
                        SendCollateralDetailsReq();
                    }
                    else if (cboSegment.Text == "MF" || cboSegment.Text == "ALL")
                    {
                        SendMFCollateralDetailsReq();
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "collaterals_Click",
                 ex);
            }
        }

        /// <summary>
        /// Returns true only when the client is known, is not of type NR and has a non-empty
        /// strategy, and, if a security id was typed, that security exists in SECURITY_EXCH_MAP. It
        /// stores clientType and strategy as side effects and calls populateStrategy, so the
        /// strategy fields are ready before any request is built. Each failure sets lblErrorMsg. An
        /// exception is logged and returns false.
        /// </summary>
        bool validateCollateralDetails()
        {
            var retVal = false;
            try
            {
                string queryString;
                System.Data.DataTable dt;

                // A blank client id stops validation at once, before any query runs.
                if (txtClientId.Text.Trim() == String.Empty)
                {
                    lblErrorMsg.Text = "Client Id cannot be blank";
                    retVal = false;
                    if (txtClientId.Enabled)
                        txtClientId.Focus();
                    return retVal;
                }

                var clientIdText = txtClientId.Text.Trim().Replace("'", "''");

                // The local client master is checked first.
                queryString = "select RP_LMT_STRATERGY, CM_CLIENT_TYPE from CLIENT_MASTER where CM_ENTITY_ID = '" + clientIdText + "'";
                dt = gobjclsFunction.CommonDatabaseQueryMasters(queryString);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only row 0 is read, so any further rows with the same entity id are ignored.
                    clientType = dt.Rows[0]["CM_CLIENT_TYPE"].ToString();
                    strategy = dt.Rows[0]["RP_LMT_STRATERGY"].ToString();

                    // An NR client sets false here but does not return. The strategy and security
                    // checks below still run; they can only keep the result false, and they may
                    // replace this message.
                    if (clientType != "NR")
                    {
                        retVal = true;
                    }
                    else
                    {
                        retVal = false;
                        lblErrorMsg.Text = "This facility is not available for NRI Clients";
                    }

                }
                else
                {
                    // With no local match, the remote client master is queried instead. It also
                    // returns the controlling dealer, and a hit shows an information box naming
                    // that dealer before validation continues.
                    queryString = "select RP_LMT_STRATERGY, CM_CLIENT_TYPE, CM_CONTROLLER_ID from REMOTE_CLIENT_MASTER where CM_ENTITY_ID = '" + clientIdText + "'";
                    dt.Clear();
                    dt = gobjclsFunction.CommonDatabaseQueryMasters(queryString);

                    if (dt != null && dt.Rows.Count > 0)
                    {
                        clientType = dt.Rows[0]["CM_CLIENT_TYPE"].ToString();
                        strategy = dt.Rows[0]["RP_LMT_STRATERGY"].ToString();
                        if (clientType != "NR")
                        {
                            retVal = true;
                            gobjclsFunction.MessageBoxShow("This " + clientType + " Client " + txtClientId.Text.Trim() +
                                               " is under Dealer " + dt.Rows[0]["CM_CONTROLLER_ID"], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            retVal = false;
                            lblErrorMsg.Text = "This facility is not available for NRI Clients";
                        }
                    }
                    else
                    {
                        // A client unknown in both masters ends validation here, before the
                        // strategy is computed.
                        retVal = false;
                        lblErrorMsg.Text = "Please enter a valid Client Id";
                        if (txtClientId.Enabled)
                            txtClientId.Focus();

                        return retVal;
                    }
                }

                // This runs before the blank-strategy check, so the strategy fields are recomputed
                // even when validation then fails.
                populateStrategy(isEquUnpledgeSelected);

                // Confirming RP_LMT_STRATERGY does exist for this user
                if (strategy == String.Empty)
                {
                    retVal = false;
                    lblErrorMsg.Text = "Strategy cannot be Blank";
                    return retVal;
                }

                // Confirming that value enter in SecurityId is exists or not
                if (txtSecurityId.Text.Trim() != String.Empty)
                {
                    queryString = "select SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = '" + txtSecurityId.Text.Trim().Replace("'", "''") + "'";
                    dt.Clear();
                    dt = gobjclsFunction.CommonDatabaseQueryMasters(queryString);

                    // A null table and an empty one are both treated as an unknown security.
                    if (dt == null)
                    {
                        retVal = false;
                        lblErrorMsg.Text = "Security Id is invalid";
                        txtSecurityId.Focus();
                        return retVal;
                    }

                    if (dt.Rows.Count == 0)
                    {
                        retVal = false;
                        lblErrorMsg.Text = "Security Id is invalid";
                        txtSecurityId.Focus();
                        return retVal;
                    }
                }

                dt = null;
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "validateCollateralDetails",
                ex);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Derives strategySegment and strategyExchange from the segment combo and from the
        /// category that getStrategy returns for the client's strategy. MF gives M with ALL. ALL
        /// gives C or E when isEqReq is true, otherwise M, and always exchange ALL. Any other combo
        /// text maps COMBINED to C/ALL, SEGMENT to E/ALL and EXCH-SEG to E/NSE. A category that
        /// matches none of these leaves both fields at their previous values.
        /// </summary>
        private void populateStrategy(bool isEqReq)
        {
            try
            {
                if (cboSegment.Text.Equals("MF"))
                {
                    strategySegment = "M";
                    strategyExchange = "ALL";
                }
                else
                    if (cboSegment.Text.Equals("ALL"))
                {
                    if (isEqReq)
                    {
                        // Here only the segment depends on the category. The exchange is set to
                        // ALL below whatever the category is.
                        string ss_ex = gobjclsFunction.getStrategy(strategy);

                        if (ss_ex == "COMBINED")
                        {
                            strategySegment = "C";
                        }
                        else if (ss_ex == "SEGMENT" || ss_ex == "EXCH-SEG")
                        {
                            strategySegment = "E";
                        }

                    }
                    else
                        strategySegment = "M";

                    strategyExchange = "ALL";
                }
                else
                {
                    string ss_ex = gobjclsFunction.getStrategy(strategy);

                    if (ss_ex == "COMBINED")
                    {
                        strategySegment = "C";
                        strategyExchange = "ALL";
                    }
                    else if (ss_ex == "SEGMENT")
                    {
                        strategySegment = "E";
                        strategyExchange = "ALL";
                    }
                    else if (ss_ex == "EXCH-SEG")
                    {
                        strategySegment = "E";
                        strategyExchange = "NSE";
                    }
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "populateStrategy",
                ex);
            }
        }

        /// <summary>
        /// Builds the fixed-layout request for a single segment. It fills the header from the
        /// exchange flags, fills the body from the form and the strategy fields, then serializes
        /// the struct and sends the bytes through the MDI parent. Header exchange ids are padded to
        /// 6 characters and segments to 1.
        /// </summary>
        void SendCollateralDetailsReq()
        {
            try
            {
                var pstrCollateralReq = new INT_COLLATERAL_DTLS_REL_REQ();
                if (cboSegment.Text == "MF")
                {
                    if (gblnNSEMF)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSEMF)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                }
                else if (cboSegment.Text == "Non-MF")
                {
                    // Flags are checked in the order gblnNSE, gblnNSEDrv, gblnBSE, gblnBSEDrv,
                    // gblnNSECdx. The first true flag wins, and if none is true the header
                    // exchange and segment stay unset.
                    if (gblnNSE)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (gblnNSEDrv)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSE)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSEDrv)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (gblnNSECdx)
                    {
                        pstrCollateralReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pstrCollateralReq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                }

                pstrCollateralReq.IntReqHeader.InternalTransCode = (short)EnumInternalTransactionCode.TR_COLLATERAL_REL_DTLS;
                // The length is the marshaled size of the whole struct. It follows the struct
                // layout, not the length of the text filled in.
                pstrCollateralReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pstrCollateralReq);
                // Convert.ToInt32 throws on a non-numeric login id. The catch below then logs the
                // error and nothing is sent.
                pstrCollateralReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(gobjclsVariable.LoginID);
                pstrCollateralReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(gobjclsLogin.UserType).ToCharArray();
                pstrCollateralReq.IntReqHeader.SeqNo = 123;
                // PadRight fills to the fixed field width but does not shorten longer text. A
                // client id of AB123 becomes AB123 followed by seven spaces.
                pstrCollateralReq.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // An empty security field becomes % and is stored in securityId. It is sent as a
                // wildcard padded to 12 characters.
                securityId = (txtSecurityId.Text.Trim() == String.Empty) ? "%" : txtSecurityId.Text.Trim();
                pstrCollateralReq.c_SecurityId = securityId.PadRight(12).ToCharArray();
                pstrCollateralReq.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray();
                pstrCollateralReq.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                pstrCollateralReq.c_AccType = 0;
                // Twiddle is called after every field is set and before RawSerialize, so it works
                // on the final field values.
                pstrCollateralReq.Twiddle();

                var byteArrayData  = clsBALCommon.RawSerialize(pstrCollateralReq);
                clsMain.gobjFrmMdi.SendDataToOrs(byteArrayData);

            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "SendCollateralDetailsReq",
                ex);
            }
        }
        /// <summary>
        /// Follows the same flow as SendCollateralDetailsReq but uses the INT_COM struct and its
        /// own transaction code. It also handles the ALL combo value, which the single-segment
        /// request does not.
        /// </summary>
        void SendMFCollateralDetailsReq()
        {
            try
            {
                var pStrCollateralMFeq = new INT_COM_COLLATERAL_DTLS_REL_REQ();

                if (cboSegment.Text == "MF")
                {
                    if (gblnNSEMF)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSEMF)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                }
                else if (cboSegment.Text == "Non-MF")
                {
                    if (gblnNSE)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (gblnNSEDrv)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSE)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (gblnBSEDrv)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (gblnNSECdx)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        pStrCollateralMFeq.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();
                    }
                }
                else if (cboSegment.Text == "ALL")
                {
                    // ALL puts % in the header segment. The exchange is NSE if any NSE flag is
                    // set, otherwise BSE if any BSE flag is set, and stays unset when no flag is
                    // set.
                    pStrCollateralMFeq.IntReqHeader.Segment = "%".PadRight(1).ToCharArray();

                    if (gblnNSEMF || gblnNSE || gblnNSEDrv || gblnNSECdx)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    }
                    else if (gblnBSEMF || gblnBSE || gblnBSEDrv || gblnBSECdx)
                    {
                        pStrCollateralMFeq.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    }
                }

                pStrCollateralMFeq.IntReqHeader.InternalTransCode = (short)EnumInternalTransactionCode.TR_COM_COLLATERAL_DTLS_REL_DTLS;
                pStrCollateralMFeq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pStrCollateralMFeq);
                pStrCollateralMFeq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(gobjclsVariable.LoginID);
                pStrCollateralMFeq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(gobjclsLogin.UserType).ToCharArray();
                pStrCollateralMFeq.IntReqHeader.SeqNo = 123;
                pStrCollateralMFeq.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                securityId = (txtSecurityId.Text.Trim() == String.Empty) ? "%" : txtSecurityId.Text.Trim();
                // This struct takes a 30-character security field instead of 12.
                pStrCollateralMFeq.c_SecurityId = securityId.PadRight(30).ToCharArray();
                // ALL replaces strategySegment with %. The exchange still comes from
                // populateStrategy, which gives ALL for this combo value.
                if (cboSegment.Text == "ALL")
                {
                    pStrCollateralMFeq.c_Strategy_Segment = "%".PadRight(1).ToCharArray();
                }
                else
                {
                    pStrCollateralMFeq.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray();
                }

                pStrCollateralMFeq.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                pStrCollateralMFeq.c_AccType = 0;
                pStrCollateralMFeq.Twiddle();

                // Serialization and sending follow the same order as in the single-segment
                // request.
                var byteArrayData  = clsBALCommon.RawSerialize(pStrCollateralMFeq);
                clsMain.gobjFrmMdi.SendDataToOrs(byteArrayData);
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogInformation(EnumLogFOR.LogForErrors, "frmCollaterals", "SendCollateralDetailsReq",
                ex);
            }
        }
       
    }
}

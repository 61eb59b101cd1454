/*
 * Fills the order entry form's settlement type list, either from client lookups for a new folio or
 * from the cached folio table, and exchanges a UCC details request and reply over the order
 * socket. SetHoldersDataSource branches on the folio combo's text: "New" runs the holder and
 * nominee queries and, for user type 'T' with client type "NR", lets GetNRISettlemetType fill
 * cboSettType; any other folio fills it from the folio table and locks it. SendClientUCCReq builds
 * an MF_UCC_DETAILS_REQ from the login, exchange, client and purchase or redeem fields, serializes
 * it and sends it. mobjMatrixSock_TC_INT_UCC_RESP_Received decodes the reply on the UI thread and
 * adds its UCC to cboUCC or shows an error. Methods with a try block log their exceptions instead
 * of rethrowing them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        public void SetHoldersDataSource()
        {
            try
            {


                // The comparison is exact and case-sensitive, so only the literal text "New" takes
                // the lookup branch; "new" or any real folio number goes to the folio table
                // branch.
                if (cboFolio.Text == "New")
                {
                    cboSettType.Enabled = true;
                    // DataSource is cleared before Items.Clear because a WinForms ComboBox throws
                    // when its Items are changed while it is data bound.
                    cboSettType.DataSource = null;
                    cboSettType.Items.Clear();
                    SetRegisteredHolders();
                    SetNomineeDetails();

                    string strNRIType = string.Empty;
                    string strClientType = string.Empty;
                    string strSubClientType = string.Empty;

                    // Only user type 'T' looks up the client type, so for other users the enabled
                    // settlement list stays empty.
                    if (clsMain.gobjclsLogin.UserType == 'T')
                    {
                        // The client type, NRI type and sub client type come back through out
                        // parameters; here only the client type is checked, and "NR" is the only
                        // value that fills the list.
                        clsMain.gobjclsFunction.GetClientType_ExchCliID(ref txtClientId,
                            out strClientType, out strNRIType, out strSubClientType);
                        if (strClientType == "NR")
                        {
                            clsMain.gobjclsFunction.GetNRISettlemetType(ref cboSettType);
                        }
                    }

                    if(btnPurcRdm.Text != "Modify")
                    {
                    }

                }
                else
                {

                    cboSettType.DataSource = null;
                    cboSettType.Items.Clear();


                    DataTable lobjTblSelectedFolio;
                    // The loop reads a Copy of the shared folio table, a separate table with the
                    // same rows, so it walks that snapshot rather than
                    // clsVariables.tblFolioDetails itself.
                    lobjTblSelectedFolio = clsVariables.tblFolioDetails.Copy();
                    for (int I = 0; I < lobjTblSelectedFolio.Rows.Count; I++)
                    {
                        // Column index 3 of each row is added in row order with no de-duplication;
                        // a DBNull cell becomes an empty string item, so three folio rows give
                        // three entries even if two match.
                        cboSettType.Items.Add(lobjTblSelectedFolio.Rows[I].ItemArray[3].ToString());

                    }

                    // The list is disabled for an existing folio so its settlement type can't be
                    // changed.
                    cboSettType.Enabled = false;
                   
                }

            }
            catch (Exception ex)
            {
                // Failures here are logged as normal-criticality application errors in red under
                // the form-open request type, and the form stays as far as it got.
                clsConstantsEnums.EnumLogFOR enumLogFOR = clsConstantsEnums.EnumLogFOR.Application;
                clsConstantsEnums.EnumCriticality enumCriticality = clsConstantsEnums.EnumCriticality.Normal;
                clsConstantsEnums.EnumRequestType enumRequestType = clsConstantsEnums.EnumRequestType.FORM_OPEN;
                clsConstantsEnums.EnumRespOutputColor enumColor = clsConstantsEnums.EnumRespOutputColor.RED;

                clsMain.gobjclsFunction.LogInformation(enumLogFOR, "frmOrderEntryMF", "SetHoldersDataSource", ex, string.Empty, enumCriticality, enumColor, string.Empty, enumRequestType);

            }


        }

        public void SetRegisteredHolders()
        {
            String lstrQry;
            // The client ID is trimmed and each apostrophe doubled so it stays inside the SQL
            // string literal, e.g. O'Neil becomes O''Neil; only rows typed HOLDER are asked for,
            // with duplicates removed by DISTINCT.
            lstrQry = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION " +
            "from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' " +
            "and HOLDER_NOMINEE_TYPE = 'HOLDER'";
            var dataTable = clsMain.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
        }

        private void cboFolio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        public void SetNomineeDetails()
        {
            try
            {

                String lstrQry;
                // Same query shape as SetRegisteredHolders, but restricted to rows typed NOMINEE.
                lstrQry = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION " +
                                "from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' " +
                                "and HOLDER_NOMINEE_TYPE = 'NOMINEE'";

                var dataTable = clsMain.gobjclsFunction.CommonDatabaseQueryMasters(lstrQry);
               
            }
            catch (Exception ex)
            {

                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                      "frmOrderEntryMF", "Set Nominee Details", ex,
                      string.Empty, clsConstantsEnums.EnumCriticality.Normal
                      , clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FORM_OPEN);
            }
        }


        public void SendClientUCCReq()
        {
            try
            {
                byte[] bytData = null;
                InteractiveStructure.MF_UCC_DETAILS_REQ stuUccReq;
                stuUccReq = new InteractiveStructure.MF_UCC_DETAILS_REQ();

                // A fresh sequence number is taken for each request and kept in the form's
                // OrderSequenceNo field as well as in the header.
                OrderSequenceNo = clsVariables.GetOrderSequenceNo();
                stuUccReq.IntReqHeader.SeqNo = OrderSequenceNo;

                stuUccReq.IntReqHeader.UserIdOrLogPktId = clsMain.gobjclsFunction.ConvertToInt(clsMain.gobjclsVariable.LoginID);
                stuUccReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsMain.gobjclsLogin.UserType).ToCharArray();
                // The exchange text is trimmed and padded to at least 6 characters, e.g. "BSE"
                // becomes "BSE" plus three spaces; PadRight never shortens a longer value.
                stuUccReq.IntReqHeader.ExcgId = (cboExch.Text.Trim()).PadRight(6).ToCharArray();
                stuUccReq.IntReqHeader.Segment = Convert.ToString('M').ToCharArray();
                // The length is the marshalled size of the whole fixed-layout request, taken
                // before Twiddle.
                stuUccReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(stuUccReq);
                stuUccReq.IntReqHeader.InternalTransCode = -9124;

                // The client ID is padded to 12 characters but, unlike the exchange, not trimmed
                // first.
                stuUccReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();

                // If the combo shows neither PURCHASE nor REDEEM, ReqType keeps the struct's
                // default '\0'.
                if (cboPurcRdm.Text == "PURCHASE")
                {
                    stuUccReq.ReqType = Convert.ToChar('P');
                }
                else if (cboPurcRdm.Text == "REDEEM")
                {
                    stuUccReq.ReqType = Convert.ToChar('R');
                }
                // Twiddle returns a changed copy, which replaces the struct so that RawSerialize
                // writes the twiddled fields.
                stuUccReq = stuUccReq.Twiddle();
                bytData = clsMain.RawSerialize(stuUccReq);
                clsMain.gobjFrmMdi.SendDataToOrs(bytData);
            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                      "frmOrderEntryMF", "SendClientUCCReq()", ex,
                      string.Empty, clsConstantsEnums.EnumCriticality.Normal
                      , clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FORM_OPEN);
            }
        }

        public void mobjMatrixSock_TC_INT_UCC_RESP_Received(byte[] data)
        {
            try
            {
                // Socket callbacks can arrive off the UI thread; Invoke reruns this method on the
                // UI thread with the same bytes and waits, and the return stops the original call
                // from touching controls.
                if (InvokeRequired == true)
                {
                    Invoke((DelegateCrosThreading)mobjMatrixSock_TC_INT_UCC_RESP_Received, new object[] { data });
                    return;
                }
                InteractiveStructure.MF_UCC_DETAILS_RESP lobjstuCloseOutResp;
                lobjstuCloseOutResp = new InteractiveStructure.MF_UCC_DETAILS_RESP();

                lobjstuCloseOutResp = (InteractiveStructure.MF_UCC_DETAILS_RESP)clsMain.ConvertByteTOStructure(data, lobjstuCloseOutResp.GetType());

                lobjstuCloseOutResp.Twiddle();

                // ErrorId 0 is taken as success; any other value shows the administrator message
                // and adds nothing.
                if (lobjstuCloseOutResp.IntRespHeader.ErrorId == 0)
                {
                   
                    if (lobjstuCloseOutResp.NoOfRecords > 0)
                    {
                        //add UCC from the response if one is returned
                        if ((clsMain.gobjclsFunction.getString(lobjstuCloseOutResp.UCC)) != String.Empty)
                        {
                            // Items are appended, never cleared here, so each successful reply
                            // with a non-empty UCC adds another entry, even one already listed.
                            cboUCC.Items.Add(clsMain.gobjclsFunction.getString(lobjstuCloseOutResp.UCC).Trim());
                        }

                        // The no-details message appears only if the combo is still empty after
                        // the add, so an entry from an earlier reply suppresses it.
                        if (cboUCC.Items.Count == 0)
                        {

                            lblErrMsg.Text = "No Details found for UCC";
                           
                        }

                    }
                    else
                    {
                        lblErrMsg.Text = "No Details found for UCC";
                    }
                }
                else
                {
                   
                    lblErrMsg.Text = "Data Not Found. Contact System Administrator.";
                   

                }
                
                // This runs after every branch, so whenever cboUCC holds any entry, even after an
                // error reply, the first one is selected.
                if (cboUCC.Items.Count > 0)
                {
                    cboUCC.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                clsMain.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application,
                      "frmOrderEntryMF", "mobjMatrixSock_TC_INT_UCC_RESP_Received()", ex,
                      string.Empty, clsConstantsEnums.EnumCriticality.Normal
                      , clsConstantsEnums.EnumRespOutputColor.RED, string.Empty, clsConstantsEnums.EnumRequestType.FORM_OPEN);
            }
        }
        private void cboDpPhysical_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtFacilitatorCode_TextChanged(object sender, EventArgs e)
        {
            
        }

        private void lblUCC_Click(object sender, EventArgs e)
        {

        }

        private void cboDPDetails_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lblExch_Click(object sender, EventArgs e)
        {

        }

        private void lblBankDetails_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is released only on an explicit
            // dispose, before the base form disposes its controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

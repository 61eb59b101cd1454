/*
 * Handles the collateral screen's traffic with the server and the grids that show it. One response
 * handler fills the collateral grid. The Release button sends a release-details request for the
 * selected row, and a second handler fills the release grid from the reply. The Withdrawal button
 * copies the selected row into the withdrawal inputs. Socket callbacks can arrive off the UI
 * thread, so each handler re-invokes itself through Invoke before it touches controls. Requests
 * are fixed-layout structures that are filled in, passed through Twiddle and RawSerialize, and
 * then sent through the MDI form's SendDataToOrs, while the form-level fields rowNumber,
 * totalLimit and isEquUnpledgeSelected carry state between these steps.
 */
#region UsingDirectives

using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Security.Cryptography;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELDataAccessLayer;


#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals : Form
    {

        #region Received Functions

        /// <summary>
        /// Displays the Collateral Details
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received(byte[] data)
        {
            // WinForms controls may only be touched on the thread that created them. A call from
            // another thread is re-dispatched through Invoke and then returns, and the method runs
            // again on the UI thread, where InvokeRequired is false.
            if (this.InvokeRequired)
            {

                DelegateForCrossThrading cd = new DelegateForCrossThrading(mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received);

                // Invoke is synchronous, so the socket thread waits here until the UI-thread pass
                // of this same handler has finished.
                this.Invoke(cd, new object[] { data });
                return;
            }
            // This is created before the try so the catch can always pass something to
            // StructureToString. If GetStructure throws, the logged dump is the empty default
            // structure.
            INT_COLLATERAL_DTLS_RESP objCollRes = new INT_COLLATERAL_DTLS_RESP();

            try
            {
                // GetStructure maps the raw bytes onto the response layout. Twiddle is then
                // applied, as it is to each request and response structure in this file before its
                // fields are used or sent.
                objCollRes = StructureFactory<INT_COLLATERAL_DTLS_RESP>.GetStructure(data);
                objCollRes.Twiddle();

                // These inputs are re-enabled on every parsed response, including error responses,
                // so another query can be made. The client id box is made editable only when the
                // global user type is "T".
                btnCollaterals.Enabled = true;
                if (clsVariables.gstrUserType == "T")
                {
                    txtClientId.Enabled = true;
                }
                txtSecurityId.Enabled = true;
                cboSegment.Enabled = true;
                // A non-zero ErrorId marks a failed query. Only ErrorId 5 shows the server's own
                // c_ErrMsg text; any other non-zero value shows a fixed generic message. On both
                // error paths the grid and totals are left untouched.
                if (objCollRes.IntRespHeader.ErrorId != 0)
                {
                    if (objCollRes.IntRespHeader.ErrorId == 5)
                    {
                        lblErrorMsg.Text = clsBALCommon.gobjclsFunction.getString(objCollRes.c_ErrMsg);
                    }
                    else
                    {
                        lblErrorMsg.Text = "Error has occurred. Please contact Database Administrator";
                    }
                }

                else
                {
                    // With zero packets the method returns early. The grid, txtTotalCollLimit and
                    // SetFormSize(1) are all skipped, and the inputs stay enabled as set above.
                    if (objCollRes.i_NoOfPackets == 0)
                    {
                        lblErrorMsg.Text = "No Records Found";
                        return;
                    }
                    // Once rows arrive, the search button is hidden and client, security and
                    // segment are locked. The grid therefore stays tied to the query that produced
                    // it until other code unlocks these controls.
                    if (objCollRes.i_NoOfPackets > 0)
                    {
                        btnCollaterals.Visible = false;
                        txtClientId.Enabled = false;
                        txtSecurityId.Enabled = false;
                        cboSegment.Enabled = false;
                    }

                    // One grid row is written per packet, reading SubCollDetailsResp[0] through
                    // SubCollDetailsResp[i_NoOfPackets-1]. If the array held fewer entries,
                    // indexing would throw. The catch would then log the error, and the rows
                    // already written would remain.
                    for (int i = 0; i < objCollRes.i_NoOfPackets; i++)
                    {

                        // A row is inserted at index NonEmptyRowCount, and the form-level
                        // rowNumber is then read again from NonEmptyRowCount. The release handler
                        // reuses rowNumber the same way.
                        fpsCollDetails_Sheet.Rows.Add(fpsCollDetails_Sheet.NonEmptyRowCount, 1);
                        rowNumber = fpsCollDetails_Sheet.NonEmptyRowCount;

                        // Each column is found by name through Columns[...].Index, so these writes
                        // do not depend on the column order set in the designer.
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollRes.SubCollDetailsResp[i].c_Security_Id);
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_CollQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[BOSCollQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_BOSCollQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[HoldQuantityAvailable].Index].Value = objCollRes.SubCollDetailsResp[i].f_FOSCollQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollPercentage].Index].Value = objCollRes.SubCollDetailsResp[i].f_CollHairCutPer;

                        // Only the limit is rounded, to the global DecimalPrecision. With a
                        // precision of 2, a limit of 1234.5678 is shown as 1234.57, while the
                        // quantities and the haircut percentage are written exactly as received.
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollLimit].Index].Value = Math.Round(objCollRes.SubCollDetailsResp[i].f_CollLimit, clsBALCommon.gobjclsVariable.DecimalPrecision);
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollSellQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_CollSellQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollAvailableQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_CollAvailQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[FreeQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_CollFreeQty;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ReleasableQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_QtyReleasable;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].Value = objCollRes.SubCollDetailsResp[i].f_QtyWithdrable;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldLimit].Index].Value = objCollRes.SubCollDetailsResp[i].f_WithheldLimit;
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldSoldQty].Index].Value = objCollRes.SubCollDetailsResp[i].f_WithheldSoldQty;

                        // The unrounded limit is added to totalLimit, and only the final total is
                        // rounded. For example, rows of 10.004 and 10.004 sum to 20.008, which
                        // shows as 20.01, not as the 20.00 from adding two rounded 10.00 values.
                        totalLimit = totalLimit + objCollRes.SubCollDetailsResp[i].f_CollLimit;


                        // When c_DataType is "T", this box is overwritten on every row, so it ends
                        // up holding the last row's f_CollAvailLimit. For any other data type the
                        // box keeps its previous text.
                        if (clsBALCommon.gobjclsFunction.getString(objCollRes.c_DataType) == "T")
                            txtAvailCollLimit.Text = Convert.ToString(Math.Round(objCollRes.SubCollDetailsResp[i].f_CollAvailLimit, clsBALCommon.gobjclsVariable.DecimalPrecision));


                        // Every row from this response is tagged "EQ" in the segment column.
                        // btnCollWithdrawl_Click reads this column to set isEquUnpledgeSelected.
                        fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ColSeg].Index].Text = "EQ";
                        // Only for the Non-MF segment do the quantity, limit-withheld and
                        // sold-withheld cells get the EquityNoFormat cell type. For other segment
                        // text these cells keep whatever cell type they already had.
                        if (cboSegment.Text == "Non-MF")
                        {
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[BOSCollQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[HoldQuantityAvailable].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollSellQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[CollAvailableQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[FreeQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldLimit].Index].CellType = EquityNoFormat;
                            fpsCollDetails_Sheet.Cells[rowNumber, fpsCollDetails_Sheet.Columns[WithheldSoldQty].Index].CellType = EquityNoFormat;

                        }
                    }
                    // The accumulated total is rounded once to DecimalPrecision and shown.
                    // SetFormSize(1) is reached only on this success path.
                    txtTotalCollLimit.Text = Convert.ToString(Math.Round(totalLimit, clsBALCommon.gobjclsVariable.DecimalPrecision));
                    SetFormSize(1);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged together with a text dump of the parsed structure, and
                // no message is shown to the user. Any controls already changed earlier in the try
                // stay as they were set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received", ex, clsBALCommon.gobjclsFunction.StructureToString(objCollRes), clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }

        }


        #endregion


        #region Collateral Release
        /// <summary>
        /// Click event for release button to query collateral details before release of collateral.
        /// </summary>
        private void btnCollRelease_Click(object sender, System.EventArgs e)
        {
            try
            {

                // ActiveRowIndex is the collateral row the user last activated. A blank security
                // id there means no real row is chosen, so only the message is set and no request
                // is sent.
                if (fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text.Trim() == string.Empty)
                {
                    lblCollErrorMsg.Text = "Blank row selected";
                }
                else
                {

                    // All three action buttons are disabled before sending. The release-details
                    // handler re-enables all of them on an error or an empty result, and
                    // re-enables only Release when rows come back.
                    btnCollRelease.Enabled = false; btnCollWithdrawl.Enabled = false; btnCollCancel.Enabled = false;


                    // Both the rows and the row count are cleared. The response handler inserts at
                    // NonEmptyRowCount, so it starts from an empty sheet instead of appending
                    // after the previous security's rows.
                    fpsCollReleaseDetails_Sheet.Rows.Clear();
                    fpsCollReleaseDetails_Sheet.RowCount = 0;

                    // Non-MF goes to the request built with transaction code -7710, and MF goes to
                    // the one built with -7723. Any other segment text sends nothing and leaves
                    // the three buttons disabled.
                    if (cboSegment.Text == "Non-MF")
                    {
                        SendCollateralReleaseDetailsReq();
                    }
                    else if (cboSegment.Text == "MF")
                    {
                        SendMFCollateralReleaseDetailsReq();
                    }
                }
            }

            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmCollaterals", "btnCollRelease_Click", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Request);
            }

        }



        /// <summary>
        /// Sends the Collateral Release Details Request.
        /// </summary>      
        private void SendCollateralReleaseDetailsReq()
        {
            try
            {


                // This builds the release-details request for the collateral row currently active
                // in the details grid.
                INT_COLLATERAL_DTLS_REL_REQ obj_COLLATERAL_DTLS_REL_REQ = new INT_COLLATERAL_DTLS_REL_REQ();

                // Exchange and segment header values come from the first global exchange flag
                // found true, in a fixed order. If none matches, ExcgId and Segment keep the
                // structure's default values. ExcgId is padded to 6 characters and Segment to 1.
                if (cboSegment.Text == "MF")
                {
                    if ((clsVariables.gblnNSEMF == true))//NSE
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSEMF == true))//BSE MF
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                }
                else if (cboSegment.Text == "Non-MF")
                {
                    // The order checked is NSE, NSE derivatives, BSE, BSE derivatives and then NSE
                    // currency, and checking stops at the first flag that is true. For example, if
                    // both gblnNSE and gblnBSE are set, "NSE" with segment "E" is sent.
                    if ((clsVariables.gblnNSE == true))//NSE
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnNSEDrv == true))//NSE
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSE == true))//BSE EQ
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSEDrv == true))//BSE DRV
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnNSECdx == true))//NSE Currency
                    {
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();

                    }

                }

                // MsgLength is the marshalled size of the whole structure, cast to short. A layout
                // of 32768 bytes or more would not fit in that field without wrapping.
                obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.InternalTransCode = -7710;
                obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(obj_COLLATERAL_DTLS_REL_REQ);
                // Convert.ToInt32 throws on a LoginID that is not numeric. The catch then logs the
                // error, nothing is sent, and the buttons the caller disabled stay disabled.
                obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                obj_COLLATERAL_DTLS_REL_REQ.IntReqHeader.SeqNo = 123;
                // Text fields are trimmed and right-padded to fixed widths, here 12 characters for
                // the client id and security id. A security id "ABC" therefore becomes "ABC"
                // followed by nine spaces.
                obj_COLLATERAL_DTLS_REL_REQ.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                obj_COLLATERAL_DTLS_REL_REQ.c_SecurityId = fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text.Trim().PadRight(12).ToCharArray();
                // strategySegment and strategyExchange are form-level values set outside this
                // method. They are padded to the same widths as the header's segment and exchange
                // fields.
                obj_COLLATERAL_DTLS_REL_REQ.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray();
                obj_COLLATERAL_DTLS_REL_REQ.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                obj_COLLATERAL_DTLS_REL_REQ.c_AccType = 0;
                // Twiddle runs after every field has been assigned and before RawSerialize, so the
                // serialized bytes come from the final field values.
                obj_COLLATERAL_DTLS_REL_REQ.Twiddle();


                // RawSerialize produces the structure's byte layout, and SendDataToOrs on the MDI
                // form sends it. This method sends and returns without waiting for or handling any
                // reply.
                byte[] d = clsBALCommon.RawSerialize(obj_COLLATERAL_DTLS_REL_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(d);
            }

            catch (Exception ex)
            {
                // This failure is logged at Critical level, unlike the Low level used by the UI
                // event handlers. The buttons disabled by btnCollRelease_Click are not re-enabled
                // here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmCollaterals", "SendCollateralReleaseDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Request);
            }
        }


        /// <summary>
        /// Sends the MF Collateral Release Details Request.
        /// </summary>      
        private void SendMFCollateralReleaseDetailsReq()
        {
            try
            {


                // This follows SendCollateralReleaseDetailsReq step for step but uses the
                // INT_COM_COLLATERAL_DTLS_REL_REQ layout. It differs in the transaction code and
                // in the width of the security id field.
                INT_COM_COLLATERAL_DTLS_REL_REQ obj_MFCOLLATERAL_DTLS_REL_REQ = new INT_COM_COLLATERAL_DTLS_REL_REQ();

                if (cboSegment.Text == "MF")
                {
                    if ((clsVariables.gblnNSEMF == true))//NSE
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSEMF == true))//BSE MF
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "M".PadRight(1).ToCharArray();
                    }
                }
                else if (cboSegment.Text == "Non-MF")
                {
                    if ((clsVariables.gblnNSE == true))//NSE
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnNSEDrv == true))//NSE
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSE == true))//BSE EQ
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnBSEDrv == true))//BSE DRV
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if ((clsVariables.gblnNSECdx == true))//NSE Currency
                    {
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.Segment = "F".PadRight(1).ToCharArray();

                    }

                }

                // This is the transaction code used for this variant. It differs from the -7710
                // used by SendCollateralReleaseDetailsReq.
                obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.InternalTransCode = -7723;
                // The length is the marshalled size of this structure, which differs from the
                // other request because of the wider security id field.
                obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.MsgLength = (short)Marshal.SizeOf(obj_MFCOLLATERAL_DTLS_REL_REQ);
                obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                obj_MFCOLLATERAL_DTLS_REL_REQ.IntReqHeader.SeqNo = 123;
                obj_MFCOLLATERAL_DTLS_REL_REQ.c_ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // The security id is padded to 30 characters here, against 12 in
                // SendCollateralReleaseDetailsReq, to match this structure's field.
                obj_MFCOLLATERAL_DTLS_REL_REQ.c_SecurityId = fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text.Trim().PadRight(30).ToCharArray();
                obj_MFCOLLATERAL_DTLS_REL_REQ.c_Strategy_Segment = strategySegment.PadRight(1).ToCharArray();
                obj_MFCOLLATERAL_DTLS_REL_REQ.c_Strategy_Exch = strategyExchange.PadRight(6).ToCharArray();
                obj_MFCOLLATERAL_DTLS_REL_REQ.c_AccType = 0;
                obj_MFCOLLATERAL_DTLS_REL_REQ.Twiddle();


                byte[] d = clsBALCommon.RawSerialize(obj_MFCOLLATERAL_DTLS_REL_REQ);
                clsMain.gobjFrmMdi.SendDataToOrs(d);
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmCollaterals", "SendCollateralReleaseDetailsReq", ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Request);
            }
        }





        /// <summary>
        /// Displays the Collateral Release Details
        /// </summary>
        /// <param name="data"></param>
        private void mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received(byte[] data)
        {
            // The same thread check is used as in the details handler: it runs on the UI thread or
            // re-invokes itself there and returns.
            if (this.InvokeRequired)
            {
                DelegateForCrossThrading cd = new DelegateForCrossThrading(mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received);
                this.Invoke(cd, new object[] { data });
                return;
            }
            // This is created before the try so the catch can always dump a structure, even when
            // parsing fails.
            INT_COLLATERAL_REL_DTLS_RESP objCollReleaseRes = new INT_COLLATERAL_REL_DTLS_RESP();
            try
            {
                // For two configured organisation values, enable_disablePassword is called with
                // both flags true on the password label and box. This happens before parsing, so
                // it runs whether the response turns out to be an error or not.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, true, true);
                }

                objCollReleaseRes = StructureFactory<INT_COLLATERAL_REL_DTLS_RESP>.GetStructure(data);
                objCollReleaseRes.Twiddle();



                // Any non-zero ErrorId shows a generic message, with no server text on this path,
                // re-enables all three action buttons and returns. The release grid stays empty
                // because btnCollRelease_Click cleared it.
                if (objCollReleaseRes.IntRespHeader.ErrorId != 0)
                {
                    lblCollErrorMsg.Text = "Error has occurred. Please contact Database Administrator";
                    btnCollRelease.Enabled = true; btnCollWithdrawl.Enabled = true; btnCollCancel.Enabled = true;
                    return;
                }
                else
                {
                    // Zero packets also re-enables all three buttons. When rows are present, only
                    // Release is re-enabled below, so Withdrawal and Cancel stay disabled while
                    // the release rows are shown.
                    if (objCollReleaseRes.i_NoOfPackets == 0)
                    {
                        lblCollErrorMsg.Text = "No Records Found";
                        btnCollRelease.Enabled = true; btnCollWithdrawl.Enabled = true; btnCollCancel.Enabled = true;
                        return;
                    }
                    if (objCollReleaseRes.i_NoOfPackets > 0)
                    {
                        btnCollRelease.Enabled = true;
                        // SetFormSize(3) is called once, before any row is added.
                        SetFormSize(3);

                        // The loop reads SubCollReleaseDetailsResp[0] through
                        // SubCollReleaseDetailsResp[i_NoOfPackets-1], adding one grid row per
                        // entry.
                        for (int i = 0; i < objCollReleaseRes.i_NoOfPackets; i++)
                        {
                            // The insertion pattern matches the details grid, and the sheet starts
                            // empty because the click handler cleared it. rowNumber is the same
                            // form-level field the details handler uses.
                            fpsCollReleaseDetails_Sheet.Rows.Add(fpsCollReleaseDetails_Sheet.NonEmptyRowCount, 1);
                            rowNumber = fpsCollReleaseDetails_Sheet.NonEmptyRowCount;

                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPID].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollReleaseRes.SubCollReleaseDetailsResp[i].c_DP_Code);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPName].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollReleaseRes.SubCollReleaseDetailsResp[i].c_DP_Code);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[DPAccountNo].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollReleaseRes.SubCollReleaseDetailsResp[i].c_AccountNo);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[SecurityID].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollReleaseRes.SubCollReleaseDetailsResp[i].c_SecurityId);
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ISIN].Index].Text = clsBALCommon.gobjclsFunction.getString(objCollReleaseRes.SubCollReleaseDetailsResp[i].c_ISINCode);
                            // Held and releasable quantities are written as numeric Values, not
                            // Text, so the cell types assigned below control how they are
                            // displayed.
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].Value = objCollReleaseRes.SubCollReleaseDetailsResp[i].f_QtyHeld;
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].Value = objCollReleaseRes.SubCollReleaseDetailsResp[i].f_QtyReleasable;
                            // Only the QuantityToRelease cell of each row is explicitly unlocked.
                            // The other cells keep whatever lock state the sheet gives them.
                            fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].Locked = false;



                            // MF rows use MFNoFormat and Non-MF rows use EquityNoFormat for the
                            // held, releasable and to-release columns. The entry cell therefore
                            // shares the format of the quantities beside it.
                            if (cboSegment.Text == "MF")
                            {
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].CellType = MFNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = MFNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].CellType = MFNoFormat;

                            }
                            else if (cboSegment.Text == "Non-MF")
                            {
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[TotalHoldQuantity].Index].CellType = EquityNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[ReleasableQuantity].Index].CellType = EquityNoFormat;
                                fpsCollReleaseDetails_Sheet.Cells[rowNumber, fpsCollReleaseDetails_Sheet.Columns[QuantityToRelease].Index].CellType = EquityNoFormat;
                            }





                        }


                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the parsed structure as text. The action buttons are
                // not re-enabled on this path.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmMDI", this.Name + "mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received", ex, clsBALCommon.gobjclsFunction.StructureToString(objCollReleaseRes), clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Response);
            }

        }
        
        

        /// <summary>
        /// Click event for checkbox to hold the selection.
        /// </summary>
        private void fpsCollReleaseDetails_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                // Only clicks on column index 1 in the data area toggle the selection, and
                // row-header clicks are ignored. The toggled cell is in the Selection column of
                // ActiveRowIndex, not e.Row.
                if (e.RowHeader == false && e.Column == 1)
                {
                    // Convert.ToBoolean returns false for a null value, so a Selection cell that
                    // was never set becomes true on its first click. A second click sets it back
                    // to false.
                    if (Convert.ToBoolean(fpsCollReleaseDetails_Sheet.Cells[fpsCollReleaseDetails_Sheet.ActiveRowIndex, fpsCollReleaseDetails_Sheet.Columns[Selection].Index].Value) == true)
                    {
                        fpsCollReleaseDetails_Sheet.Cells[fpsCollReleaseDetails_Sheet.ActiveRowIndex, fpsCollReleaseDetails_Sheet.Columns[Selection].Index].Value = false;

                    }
                    else
                    {
                        fpsCollReleaseDetails_Sheet.Cells[fpsCollReleaseDetails_Sheet.ActiveRowIndex, fpsCollReleaseDetails_Sheet.Columns[Selection].Index].Value = true;

                    }
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmCollaterals", "fpsCollReleaseDetails_CellClick", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Request);
            }
        }



        #endregion



        #region Collateral Withdrawl


        /// <summary>
        /// Shows the Collateral Withdrawl Panel.
        /// </summary>
        private void btnCollWithdrawl_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The same blank-row guard is used as for Release. With no security id on the
                // active row, only the message is set.
                if (fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text.Trim() == string.Empty)
                {
                    lblCollErrorMsg.Text = "Blank row selected";
                }
                else
                {
                    // isEquUnpledgeSelected is true for the Non-MF segment. For any other segment
                    // it is false only when the row's segment column reads "MF". Rows written by
                    // the details handler are tagged "EQ", so they give true.
                    if (cboSegment.Text != "Non-MF")
                    {
                        if (fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex,
                            fpsCollDetails_Sheet.Columns[ColSeg].Index].Text == "MF")
                        {
                            isEquUnpledgeSelected = false;

                        }
                        else
                        {
                            isEquUnpledgeSelected = true;
                        }
                    }
                    else
                    {
                        isEquUnpledgeSelected = true;
                    }

                    // The security id and withdrawable quantity are copied from the active row
                    // into the withdrawal inputs. If the withdrawable cell's Value is null,
                    // ToString throws, and the catch logs it before the buttons are disabled.
                    txtCollWithdrawlSecurityId.Text = fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[SecurityID].Index].Text.ToString().Trim();
                    txtCollQuantity.Text = fpsCollDetails_Sheet.Cells[fpsCollDetails_Sheet.ActiveRowIndex, fpsCollDetails_Sheet.Columns[WithdrawableQuantity].Index].Value.ToString().Trim();
                    // The three action buttons are disabled, SetFormSize(2) is called, and focus
                    // moves to txtCollWithdrawlQuantity for the quantity to be entered.
                    btnCollRelease.Enabled = false; btnCollWithdrawl.Enabled = false; btnCollCancel.Enabled = false;
                    SetFormSize(2);
                    txtCollWithdrawlQuantity.Focus();
                }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstants.gObjEnumLogFor.General, "frmCollaterals", "btnCollWithdrawl_Click", ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Request);
            }

        }

        #endregion
    }
}

/*
 * Builds the client-limits window in code, with no designer, and wires its handlers in the
 * constructor. Leaving the client box reloads the settlement choices for that client. Go checks
 * the client, fills a request struct and sends it to the order server through the main window.
 * Replies come back as socket-layer events, possibly off the UI thread; each handler marshals
 * itself onto the UI thread, then fills the grid or the error label. Closing the form unhooks
 * those events and clears the main window's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Dealer window with a client's limits: Go sends TC_INT_ENTITY_LIMIT_DETAILS_REQ for the
    /// client and settlement type; the reply lists a row per exchange and segment (limit, its
    /// balance and use, turnover exposure, net balance, cash-and-carry and margin use), an error
    /// reply its message.
    /// </summary>
    public partial class frmdlrClientInfo : Form
    {
        /// <summary>
        /// Shared with the rest of the application and kept beyond this form, which is why its
        /// events are unhooked in FormClosed.
        /// </summary>
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Text = "Client Id", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 10, 156, 21), CharacterCasing = CharacterCasing.Upper, MaxLength = 12, TabIndex = 0 };
        private readonly Label lblSettlement = new Label() { Name = "Settlement", Bounds = new Rectangle(290, 13, 100, 20) };
        private readonly ComboBox cboSettlement = new ComboBox() { Name = "cboSettlement", Bounds = new Rectangle(394, 10, 140, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly Button btnGo = new Button() { Name = "btnGo", Text = "Go", Bounds = new Rectangle(544, 9, 70, 23), TabIndex = 2 };
        private readonly Label lblEntity = new Label() { Name = "lblEntity", Bounds = new Rectangle(8, 39, 606, 20) };
        private readonly FarPoint.Win.Spread.FpSpread fpsLimits = new FarPoint.Win.Spread.FpSpread() { Name = "fpsLimits", Bounds = new Rectangle(8, 64, 824, 200), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 3 };
        private readonly FarPoint.Win.Spread.SheetView fpsLimitsSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Label lblErrMsg = new Label() { Name = "lblErrMsg", Bounds = new Rectangle(104, 274, 500, 20), ForeColor = Color.Red, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 270, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 4 };
        /// <summary>
        /// Column order must match the values array built per reply row (13 entries each). Each
        /// name also forms a resource key, e.g. "frmDlrClientInfo_Exch", for the column heading.
        /// </summary>
        private static readonly string[] marrColumns = { "Exch", "Seg", "Settlement", "Limit", "LimitBal", "LimitPerc", "LimitSett", "Exposure", "ExposurePerc", "Balance", "BalancePerc", "CNCLimit", "MarginLimit" };

        public frmdlrClientInfo(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmdlrClientInfo";
            Text = "Client Info";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(840, 305);
            fpsLimits.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsLimitsSheet });
            Controls.AddRange(new Control[] { lblClientId, txtClientId, lblSettlement, cboSettlement, btnGo, lblEntity, fpsLimits, lblErrMsg, btnClose });
            lblSettlement.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDlrClientInfo_Settlement");
            fpsLimitsSheet.ColumnCount = marrColumns.Length;
            // No rows until a reply arrives.
            fpsLimitsSheet.RowCount = 0;
            for (int col = 0; col < marrColumns.Length; col++)
            {
                fpsLimitsSheet.Columns[col].Label = clsBALCommon.gobjclsFunction.GetResourceString("frmDlrClientInfo_" + marrColumns[col]);
                fpsLimitsSheet.Columns[col].Width = 62;
                // Locked cells make the grid read-only.
                fpsLimitsSheet.Columns[col].Locked = true;
            }
            // The field is readonly, so it is copied to a local before being passed by ref. The
            // settlement list follows the client typed in.
            txtClientId.Leave += delegate { ComboBox cbo = cboSettlement; clsBALCommon.gobjclsFunction.PopulateClientSettType(ref cbo, txtClientId.Text.Trim(), false); };
            btnGo.Click += btnGo_Click;
            btnClose.Click += delegate { Close(); };
            mobjSocketLayer.TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved += mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved;
            mobjSocketLayer.TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved += mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved;
            // Without unhooking, the long-lived socket layer would keep calling into this closed
            // form. Clearing the main window's field stops it from pointing at a closed form.
            FormClosed += delegate
            {
                mobjSocketLayer.TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved -= mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved;
                mobjSocketLayer.TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved -= mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved;
                clsMain.gobjFrmMdi.gobjfrmDlrClientInfo = null;
            };
        }

        /// <summary>Asks the server for the limits of a client of the client master.</summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the previous result first, so old rows or errors do not stay on screen
                // while waiting for the new reply.
                lblErrMsg.Text = lblEntity.Text = string.Empty;
                fpsLimitsSheet.RowCount = 0;
                // An invalid client sends nothing, and the cursor goes back to the client box.
                if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                {
                    txtClientId.Focus();
                    return;
                }
                // Starts from a zero-filled buffer of the struct's marshalled size, so every field
                // not set below stays zero.
                INT_ENTITY_LIMIT_DETAILS_REQ request = StructureFactory<INT_ENTITY_LIMIT_DETAILS_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(INT_ENTITY_LIMIT_DETAILS_REQ))]);
                request.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_REQ;
                // The length is that of the whole request struct, header included.
                request.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(request);
                // A null exchange becomes six spaces; otherwise the text is padded to six
                // characters.
                request.IntReqHeader.ExcgId = (clsVariables.gsExchToBeSent ?? string.Empty).PadRight(6).ToCharArray();
                request.IntReqHeader.Segment = (clsVariables.gsSegmentToBeSent ?? string.Empty).PadRight(1).ToCharArray();
                request.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                request.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                // The client id is padded to 12 characters, the same as the text box's MaxLength.
                request.EntityId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                request.AccType = (short)clsBALCommon.gobjclsFunction.GetSettlementType(cboSettlement.Text.Trim());
                // Called after every field is set, so it works on the final values just before
                // serialising.
                request.Twiddle();
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
            }
            catch (Exception ex)
            {
                // Failures are only logged; the user sees no message.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnGo_Click", ex);
            }
        }

        /// <summary>
        /// Lets each reply handler re-invoke itself on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] data);

        /// <summary>The client's name and a row per exchange and segment of the reply.</summary>
        private void mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved(byte[] data)
        {
            // Invoke blocks the socket layer's thread until the UI thread has run the handler.
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved), new object[] { data });
                return;
            }
            try
            {
                INT_LIMIT_DETAILS_RESP response = StructureFactory<INT_LIMIT_DETAILS_RESP>.GetStructure(data);
                response.Twiddle();
                lblEntity.Text = clsBALCommon.gobjclsFunction.getString(response.EntityName);
                // Caps rows at the array size: NoofRecs 3 with 10 slots gives 3 rows; NoofRecs 12
                // with 10 slots gives 10.
                fpsLimitsSheet.RowCount = Math.Min(response.NoofRecs, response.EntityResp.Length);
                for (int row = 0; row < fpsLimitsSheet.RowCount; row++)
                {
                    LIMIT_DETAILS limit = response.EntityResp[row];
                    // The settlement column shows the combo's current text, not a value taken from
                    // the reply.
                    object[] values = { clsBALCommon.gobjclsFunction.getString(limit.exchange), clsBALCommon.gobjclsFunction.getString(limit.segment), cboSettlement.Text,
                        limit.TotLmt, limit.LmtAvl, limit.LmtUtilPer, limit.TurnOverLmtVal, limit.TurnOverExp, limit.TurnOverUtilPer, limit.NetAvl, limit.NetUtilPer, limit.CnCUtil, limit.MarginUtil };
                    for (int col = 0; col < values.Length; col++)
                    {
                        // Doubles show two decimals, e.g. 1234.5 becomes "1234.50"; other values
                        // use ToString.
                        fpsLimitsSheet.Cells[row, col].Text = values[col] is double ? ((double)values[col]).ToString("0.00") : values[col].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved", ex);
            }
        }

        private void mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved(byte[] data)
        {
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND response = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                response.Twiddle();
                // A null message leaves the label empty.
                lblErrMsg.Text = (response.ErrorMessage ?? string.Empty).Trim();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved", ex);
            }
        }
    }
}

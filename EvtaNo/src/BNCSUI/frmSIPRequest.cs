/*
 * Builds a SIP basket request window entirely in code, fills it with text from resource strings,
 * and sends the finished basket to the order server. SetFocus sets SIPType and, for a basket
 * handed from the request book, fills the fields once through ShowBasket. ShowBasket, together
 * with the scrip list window through SetSecurityDataSent, adds grid rows with AddScrip. The grid
 * is the one store of scrips: the total label and every SecDetails entry of the request are read
 * from its rows. btnSubmit_Click checks the fields, packs a fixed-layout structure and disables
 * Submit until the socket layer's reply event re-enables it. The reply is moved onto the UI
 * thread, shown, and on success the book is refreshed and the window closed.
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
    /// Systematic investment plan request window (stock, quick or mutual fund SIP, by SIPType):
    /// the basket's name, client, type, frequency, period, start date, upper cap and facilitator,
    /// and its scrips (picked from the SIP scrip list) with a quantity or value each. Submit sends
    /// TC_INT_CREATE_EQU_BASKET_SIP, or TC_INT_MODIFY_EQU_BASKET_SIP for a basket opened from the
    /// request book to be modified; the reply is shown and refreshes the book.
    /// </summary>
    public partial class frmSIPRequest : Form
    {
        /// <summary>
        /// Column indexes of the scrip grid. AddScrip, ShowTotalValue, SetSecurityDataSent and
        /// btnSubmit_Click all address cells through these, so they must stay in step with the
        /// arrColumns order in the constructor.
        /// </summary>
        private const int colSymbol = 0, colCompany = 1, colExchange = 2, colLTP = 3, colQtyValue = 4, colAction = 5;
        private readonly clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Basket handed in from the request book. SetFocus loads it into the window, and on a
        /// modify its BasketRefID is what identifies the basket to the server.
        /// </summary>
        private SIPParameters mobjSIPParameters;
        private readonly Label lblSIPName = new Label() { Name = "SIPName", Bounds = new Rectangle(8, 13, 110, 20) };
        /// <summary>
        /// MaxLength 30 matches the 30-character BasketName field. PadRight only pads and never
        /// shortens, so this limit keeps the name within the field.
        /// </summary>
        private readonly TextBox txtSIPName = new TextBox() { Name = "txtSIPName", Bounds = new Rectangle(122, 10, 156, 21), MaxLength = 30, TabIndex = 0 };
        private readonly Label lblRefNo = new Label() { Name = "RefNo", Bounds = new Rectangle(290, 13, 100, 20) };
        /// <summary>
        /// Besides showing the reference, an empty text here is what lets SetFocus load the basket.
        /// After the first load it is filled, so further SetFocus calls do not add the scrip rows
        /// again.
        /// </summary>
        private readonly Label lblRefNoValue = new Label() { Name = "lblRefNoValue", Bounds = new Rectangle(394, 13, 140, 20) };
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Text = "Client Id", Bounds = new Rectangle(8, 39, 110, 20) };
        /// <summary>
        /// Twelve upper-case characters, matching the ClientId field that btnSubmit_Click pads to
        /// 12.
        /// </summary>
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 36, 156, 21), CharacterCasing = CharacterCasing.Upper, MaxLength = 12, TabIndex = 1 };
        private readonly Label lblSettType = new Label() { Name = "SettType", Bounds = new Rectangle(290, 39, 100, 20) };
        private readonly ComboBox cboSettType = new ComboBox() { Name = "cboSettType", Bounds = new Rectangle(394, 36, 140, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 2 };
        private readonly Label lblType = new Label() { Name = "Type", Bounds = new Rectangle(8, 65, 110, 20) };
        private readonly ComboBox cboType = new ComboBox() { Name = "cboType", Bounds = new Rectangle(122, 62, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 3 };
        private readonly Label lblFrequency = new Label() { Name = "Frequency", Bounds = new Rectangle(290, 65, 100, 20) };
        private readonly ComboBox cboFrequency = new ComboBox() { Name = "cboFrequency", Bounds = new Rectangle(394, 62, 140, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 4 };
        private readonly Label lblPeriod = new Label() { Name = "Period", Bounds = new Rectangle(8, 91, 110, 20) };
        /// <summary>
        /// Three digits at most, so the period runs from 0 to 999. Its KeyPress filter, wired in
        /// the constructor, admits numeric keys.
        /// </summary>
        private readonly TextBox txtPeriod = new TextBox() { Name = "txtPeriod", Bounds = new Rectangle(122, 88, 156, 21), MaxLength = 3, TabIndex = 5 };
        private readonly Label lblStartDate = new Label() { Name = "StartDate", Bounds = new Rectangle(290, 91, 100, 20) };
        /// <summary>
        /// Same dd-MMM-yyyy format that btnSubmit_Click writes into the 11-character StartDate
        /// field; for example 05-Mar-2024 is exactly 11 characters.
        /// </summary>
        private readonly DateTimePicker dtpStartDate = new DateTimePicker() { Name = "dtpStartDate", Bounds = new Rectangle(394, 88, 140, 21), Format = DateTimePickerFormat.Custom, CustomFormat = "dd-MMM-yyyy", TabIndex = 6 };
        private readonly Label lblUpperCap = new Label() { Name = "UpperCap", Bounds = new Rectangle(8, 117, 110, 20) };
        private readonly TextBox txtUpperCap = new TextBox() { Name = "txtUpperCap", Bounds = new Rectangle(122, 114, 156, 21), TabIndex = 7 };
        private readonly Label lblFacilitator = new Label() { Name = "Facilitator", Bounds = new Rectangle(290, 117, 100, 20) };
        private readonly TextBox txtFacilitator = new TextBox() { Name = "txtFacilitator", Bounds = new Rectangle(394, 114, 140, 21), MaxLength = 30, TabIndex = 8 };
        private readonly Label lblExchange = new Label() { Name = "Exchange", Bounds = new Rectangle(8, 143, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 140, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 9 };
        private readonly Button btnNewScrip = new Button() { Name = "NewScrip", Bounds = new Rectangle(290, 139, 100, 23), TabIndex = 10 };
        private readonly FarPoint.Win.Spread.FpSpread fpsSIPScrips = new FarPoint.Win.Spread.FpSpread() { Name = "fpsSIPScrips", Bounds = new Rectangle(8, 168, 526, 160), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 11 };
        private readonly FarPoint.Win.Spread.SheetView fpsSIPScripsSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Label lblTotalValue = new Label() { Name = "TotalValue", Bounds = new Rectangle(8, 334, 526, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Label lblErrMsg = new Label() { Name = "lblErrMsg", Bounds = new Rectangle(200, 364, 334, 20), ForeColor = Color.Red, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Button btnSubmit = new Button() { Name = "btnSubmit", Text = "Submit", Bounds = new Rectangle(8, 360, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 12 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(104, 360, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 13 };

        /// <summary>
        /// Kind of request. Only MODIFY changes behaviour: the transaction code, the BasketRefId
        /// and ChangedRecord sent, and the wording of the success message.
        /// </summary>
        public clsConstantsEnums.EnumSIPRequestType SIPType { get; set; }

        public frmSIPRequest(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmSIPRequest";
            ClientSize = new Size(542, 395);
            fpsSIPScrips.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsSIPScripsSheet });
            Controls.AddRange(new Control[] { lblSIPName, txtSIPName, lblRefNo, lblRefNoValue, lblClientId, txtClientId, lblSettType, cboSettType, lblType, cboType,
                lblFrequency, cboFrequency, lblPeriod, txtPeriod, lblStartDate, dtpStartDate, lblUpperCap, txtUpperCap, lblFacilitator, txtFacilitator,
                lblExchange, cboExch, btnNewScrip, fpsSIPScrips, lblTotalValue, lblErrMsg, btnSubmit, btnClose });
            Text = "SIP Request";
            // Each label's Name is the suffix of its resource key, so lblPeriod (Name "Period")
            // reads "frmSIPRequestBook_Period". These eight use the book's prefix; the loop below
            // uses this form's own prefix.
            foreach (Label label in new Label[] { lblSIPName, lblType, lblFrequency, lblPeriod, lblStartDate, lblUpperCap, lblFacilitator, lblSettType })
            {
                label.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSIPRequestBook_" + label.Name);
            }
            foreach (Control control in new Control[] { lblRefNo, lblExchange, btnNewScrip, lblTotalValue })
            {
                control.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSIPRequest_" + control.Name);
            }
            fpsSIPScripsSheet.RowCount = 0;
            fpsSIPScripsSheet.ColumnCount = 6;
            string[] arrColumns = { "Symbol", "Company", "Exchange", "LTP", "QtyValue", "Action" };
            for (int i = 0; i < arrColumns.Length; i++)
            {
                fpsSIPScripsSheet.Columns[i].Label = clsBALCommon.gobjclsFunction.GetResourceString("frmSIPRequest_" + arrColumns[i]);
                // Company gets 130 pixels and the other five columns 75 each. Every column except
                // QtyValue is locked, so the user can edit only the quantity or value.
                fpsSIPScripsSheet.Columns[i].Width = i == colCompany ? 130 : 75;
                fpsSIPScripsSheet.Columns[i].Locked = i != colQtyValue;
            }
            // The type and frequency lists are the keys of the same maps btnSubmit_Click indexes
            // with the selected text, so any item chosen here has a code to send.
            cboType.Items.AddRange(new List<string>(clsConstantsEnums.dictSIPTypeMap.Keys).ToArray());
            cboFrequency.Items.AddRange(new List<string>(clsConstantsEnums.dictSIPFreqMap.Keys).ToArray());
            cboExch.Items.AddRange(new object[] { "NSE", "BSE" });
            cboType.SelectedIndex = 0;
            cboFrequency.SelectedItem = "Monthly";
            cboExch.SelectedIndex = 0;
            txtPeriod.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
            txtUpperCap.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // Leaving the client id refills the settlement types for that client, which Submit
            // turns into AccType. The readonly field is copied to a local because a lambda cannot
            // pass a readonly field by ref.
            txtClientId.Leave += delegate { ComboBox cbo = cboSettType; clsBALCommon.gobjclsFunction.PopulateClientSettType(ref cbo, txtClientId.Text.Trim(), false); };
            // Leaving any grid cell recomputes the total, so an edited quantity or value shows in
            // the label at once.
            fpsSIPScrips.LeaveCell += delegate { ShowTotalValue(); };
            btnNewScrip.Click += btnNewScrip_Click;
            btnSubmit.Click += btnSubmit_Click;
            btnClose.Click += delegate { UnloadForm(); };
            // The handler is removed again on FormClosed, so the socket layer does not keep
            // calling into a closed window. The main window's field for this form is also cleared
            // there.
            mobjSocketLayer.TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received += mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received;
            FormClosed += delegate
            {
                mobjSocketLayer.TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received -= mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received;
                clsMain.gobjFrmMdi.gobjfrmSipRequest = null;
            };
        }

        /// <summary>
        /// Runs the full setup of the first constructor, then keeps the basket for SetFocus to
        /// show.
        /// </summary>
        public frmSIPRequest(ref SIPParameters sipParam, clsSocketLayer socketLayer) : this(socketLayer)
        {
            mobjSIPParameters = sipParam;
        }

        /// <summary>Shows the window for the given kind of SIP; a basket handed from the book fills it.</summary>
        public void SetFocus(clsConstantsEnums.EnumSIPRequestType sipType)
        {
            SIPType = sipType;
            // The basket is loaded only when it has a name and no reference is shown yet. A second
            // call therefore leaves the grid as it is.
            if (mobjSIPParameters.BasketName != null && lblRefNoValue.Text == string.Empty)
            {
                ShowBasket(mobjSIPParameters);
            }
            // Users whose type is not 'T' get the client id fixed to the logged-in client and
            // cannot change it.
            if (clsBALCommon.gobjclsLogin.UserType != 'T')
            {
                txtClientId.Text = clsVariables.gstrClientId;
                txtClientId.Enabled = false;
            }
            Activate();
        }

        private void ShowBasket(SIPParameters sipParam)
        {
            txtSIPName.Text = sipParam.BasketName;
            lblRefNoValue.Text = sipParam.BasketRefID.ToString();
            txtClientId.Text = sipParam.ClientId;
            txtFacilitator.Text = sipParam.FacilitatorCode;
            txtPeriod.Text = sipParam.Period.ToString();
            txtUpperCap.Text = sipParam.UpperCap.ToString();
            // A type or frequency is selected only when the list holds it. A null value is tested
            // as an empty string, and an unknown value leaves the current choice.
            if (cboType.Items.Contains(sipParam.SIPType ?? string.Empty)) cboType.SelectedItem = sipParam.SIPType;
            if (cboFrequency.Items.Contains(sipParam.Frequency ?? string.Empty)) cboFrequency.SelectedItem = sipParam.Frequency;
            DateTime dtStart;
            // An unparsable start date leaves the picker at its current value.
            if (DateTime.TryParse(sipParam.StartDate, out dtStart)) dtpStartDate.Value = dtStart;
            // A null scrip list adds no rows. Each scrip loaded is marked with the resource text
            // for old; Submit sends the first character of that text as its action.
            foreach (LTPValues scrip in sipParam.ltpValues ?? new LTPValues[0])
            {
                AddScrip(scrip.Security, scrip.Exchange, scrip.LTP, scrip.QtyValue, clsBALCommon.gobjclsFunction.GetResourceString("frmSIPRequest_Old"));
            }
        }

        private void AddScrip(string symbol, string exchange, double ltp, double qtyValue, string action)
        {
            object[] objValues = { symbol, exchange };
            // Company name lookup by symbol and exchange. When nothing is found the company cell
            // is left empty.
            DataTable dtSecurity = clsFunctions.ExecuteReaderMasterParamQuery("frmSIPRequest_Company", "select SMST_SECURITY_NAME from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = @symbol and SEM_EXM_EXCH_ID = @exch", objValues);
            // The post-increment returns the old count, which is the new row's index: with 2 rows,
            // row is 2 and RowCount becomes 3.
            int row = fpsSIPScripsSheet.RowCount++;
            fpsSIPScripsSheet.Cells[row, colSymbol].Text = symbol;
            fpsSIPScripsSheet.Cells[row, colCompany].Text = dtSecurity != null && dtSecurity.Rows.Count > 0 ? dtSecurity.Rows[0][0].ToString().Trim() : string.Empty;
            fpsSIPScripsSheet.Cells[row, colExchange].Text = exchange;
            fpsSIPScripsSheet.Cells[row, colLTP].Text = ltp.ToString("0.00");
            fpsSIPScripsSheet.Cells[row, colQtyValue].Text = qtyValue.ToString();
            fpsSIPScripsSheet.Cells[row, colAction].Text = action;
            ShowTotalValue();
        }

        /// <summary>The basket's value: each scrip's quantity at its last price, or its value for a value SIP.</summary>
        private void ShowTotalValue()
        {
            double dTotal = 0;
            for (int row = 0; row < fpsSIPScripsSheet.RowCount; row++)
            {
                double dQtyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPScripsSheet.Cells[row, colQtyValue].Text);
                // For Fixed Amount the cell already holds a value; otherwise it is a quantity
                // times the last price. For example, 10 at 250.50 adds 2505.00. Rows from the list
                // carry LTP 0 and so add nothing to a quantity basket.
                dTotal += cboType.Text == "Fixed Amount" ? dQtyValue : dQtyValue * clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPScripsSheet.Cells[row, colLTP].Text);
            }
            lblTotalValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmSIPRequest_TotalValue") + " " + dTotal.ToString("0.00");
        }

        /// <summary>Opens the SIP scrip list of the exchange; the scrip picked there is added as a new row.</summary>
        private void btnNewScrip_Click(object sender, EventArgs e)
        {
            // Only one list window is kept. Any open one is closed, and a new one is opened for
            // the exchange now selected.
            if (clsMain.gobjFrmMdi.gobjfrmSiplist != null && !clsMain.gobjFrmMdi.gobjfrmSiplist.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmSiplist.Close();
            }
            clsMain.gobjFrmMdi.gobjfrmSiplist = new frmSIPList(cboExch.Text, string.Empty);
            clsMain.gobjFrmMdi.gobjfrmSiplist.enumForm = clsConstantsEnums.EnumForms.SIPFormList;
            clsMain.gobjFrmMdi.gobjfrmSiplist.Owner = clsMain.gobjFrmMdi;
            clsMain.gobjFrmMdi.gobjfrmSiplist.SetSecurityDataSent += SetSecurityDataSent;
            clsMain.gobjFrmMdi.gobjfrmSiplist.Show();
        }

        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            frmSIPList list = clsMain.gobjFrmMdi.gobjfrmSiplist;
            // Ignores calls when no list window is set or the signal comes from another kind of
            // form.
            if (list == null || penumForm != clsConstantsEnums.EnumForms.SIPFormList)
            {
                return;
            }
            // A scrip already in the grid on the same exchange is not added a second time.
            for (int row = 0; row < fpsSIPScripsSheet.RowCount; row++)
            {
                if (fpsSIPScripsSheet.Cells[row, colSymbol].Text == list.Symbol && fpsSIPScripsSheet.Cells[row, colExchange].Text == list.Exchange)
                {
                    return;
                }
            }
            // A new row starts with last price 0 and quantity 0. Its action "New" is sent as 'N'.
            AddScrip(list.Symbol, list.Exchange, 0, 0, "New");
        }

        /// <summary>
        /// Sends the basket, its mandatory fields given (name, client, start date, frequency,
        /// period and at least one scrip): a create, or a modify of the basket opened from the book.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                lblErrMsg.Text = string.Empty;
                // The total is recomputed before the checks, so it reflects the grid as submitted.
                ShowTotalValue();
                // Only name, client and period are checked here. A blank field stops the send with
                // the message shown.
                if (txtSIPName.Text.Trim() == string.Empty || txtClientId.Text.Trim() == string.Empty || txtPeriod.Text.Trim() == string.Empty)
                {
                    lblErrMsg.Text = "Basket name, client and period are mandatory";
                    return;
                }
                // The basket must have between 1 and 20 rows. Anything outside that range stops
                // the send before any SecDetails entry is filled by row index.
                if (fpsSIPScripsSheet.RowCount == 0 || fpsSIPScripsSheet.RowCount > 20)
                {
                    lblErrMsg.Text = "A basket holds 1 to 20 scrips";
                    return;
                }
                // Create or modify is decided by SIPType alone, not by whether a basket was
                // loaded.
                bool blnModify = SIPType == clsConstantsEnums.EnumSIPRequestType.MODIFY;
                // The structure is built from a zeroed buffer of its marshalled size, so every
                // field not set below goes out as zero.
                EQU_BASKET_SIP_REQ request = StructureFactory<EQU_BASKET_SIP_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(EQU_BASKET_SIP_REQ))]);
                request.IntReqHeader.InternalTransCode = (short)(blnModify ? clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_EQU_BASKET_SIP : clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_EQU_BASKET_SIP);
                request.IntReqHeader.ExcgId = cboExch.Text.PadRight(6).ToCharArray();
                // The message length is the marshalled size of the whole structure.
                request.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(request);
                request.IntReqHeader.Segment = "E".ToCharArray();
                request.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                request.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                // A create sends reference 0; a modify sends the reference of the basket from the
                // book.
                request.BasketRefId = blnModify ? mobjSIPParameters.BasketRefID : 0;
                request.BasketName = txtSIPName.Text.Trim().PadRight(30).ToCharArray();
                request.ClientId = txtClientId.Text.Trim().PadRight(12).ToCharArray();
                // The code sent is the first character of the map value for the selected type;
                // frequency below works the same way.
                request.SIPType = clsConstantsEnums.dictSIPTypeMap[cboType.Text][0];
                request.StartDate = dtpStartDate.Value.ToString("dd-MMM-yyyy").PadRight(11).ToCharArray();
                request.Frequency = clsConstantsEnums.dictSIPFreqMap[cboFrequency.Text][0];
                request.Status = 'A';
                request.Period = clsBALCommon.gobjclsFunction.ConvertToInt(txtPeriod.Text.Trim());
                // The settlement type comes from the list the client id's Leave handler filled.
                request.AccType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim());
                request.FacilitatorCode = txtFacilitator.Text.Trim().PadRight(30).ToCharArray();
                request.UpperCapLimit = clsBALCommon.gobjclsFunction.ConvertToDouble(txtUpperCap.Text.Trim());
                request.ChangedRecord = blnModify ? 'Y' : 'N';
                request.UserIPAddr = clsBALCommon.gobjclsFunction.GetLocalIPAddr().PadRight(15).ToCharArray();
                for (int row = 0; row < fpsSIPScripsSheet.RowCount; row++)
                {
                    // Sequence numbers start at 1, so row 0 is sent as 1.
                    request.SecDetails[row].SeqNo = row + 1;
                    request.SecDetails[row].exchid = fpsSIPScripsSheet.Cells[row, colExchange].Text.PadRight(6).ToCharArray();
                    request.SecDetails[row].SecurityId = fpsSIPScripsSheet.Cells[row, colSymbol].Text.PadRight(12).ToCharArray();
                    double dQtyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpsSIPScripsSheet.Cells[row, colQtyValue].Text);
                    // A Fixed Amount basket sends value with quantity 0. Other types send quantity
                    // with value 0, and the int cast drops any fraction, so 12.7 goes out as 12.
                    request.SecDetails[row].Quantity = cboType.Text == "Fixed Amount" ? 0 : (int)dQtyValue;
                    request.SecDetails[row].Value = cboType.Text == "Fixed Amount" ? dQtyValue : 0;
                    // The first character of the action cell is sent, and an empty cell becomes
                    // 'N'.
                    request.SecDetails[row].Action = fpsSIPScripsSheet.Cells[row, colAction].Text.Length > 0 ? fpsSIPScripsSheet.Cells[row, colAction].Text[0] : 'N';
                }
                // Twiddle is applied to the filled structure just before it is serialized, as the
                // reply handler does right after parsing.
                request.Twiddle();
                // Submit stays disabled until a reply arrives or the send throws, so one basket is
                // not sent twice.
                btnSubmit.Enabled = false;
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
            }
            catch (Exception ex)
            {
                // After a failure the error is only logged, not shown, and Submit can be pressed
                // again.
                btnSubmit.Enabled = true;
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnSubmit_Click", ex);
            }
        }

        /// <summary>
        /// Delegate matching the reply handler so Invoke can call it again on the UI thread.
        /// </summary>
        private delegate void ORSResp(byte[] data);

        /// <summary>The server's answer to a create or modify: success closes the window and refreshes the book.</summary>
        private void mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received(byte[] data)
        {
            // The socket event can arrive off the UI thread. The handler re-enters itself through
            // Invoke and returns, so the controls are touched only on the UI thread.
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received), new object[] { data });
                return;
            }
            try
            {
                INT_ERRORRESPONCESEND response = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                response.Twiddle();
                // Submit is re-enabled for any reply that parses, successful or not.
                btnSubmit.Enabled = true;
                // A non-zero error id shows the server's reason and keeps the window open for
                // another try.
                if (response.IntRespHeader.ErrorId != 0)
                {
                    lblErrMsg.Text = "SIP Request could not be sent. Reason : " + (response.ErrorMessage ?? string.Empty).Trim();
                    return;
                }
                // On success the server's message text is appended under the created or modified
                // confirmation.
                clsBALCommon.gobjclsFunction.MessageBoxShow("SIP Request " + (SIPType == clsConstantsEnums.EnumSIPRequestType.MODIFY ? "modified" : "created") + " successfully." + Environment.NewLine + (response.ErrorMessage ?? string.Empty).Trim(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The book is refreshed only when it is open and not disposed.
                if (clsMain.gobjFrmMdi.gobjfrmSipRequestBook != null && !clsMain.gobjFrmMdi.gobjfrmSipRequestBook.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmSipRequestBook.RefreshOrderBook();
                }
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received", ex);
            }
        }

        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            // Close also raises FormClosed, whose handler removes the socket subscription and
            // clears this same field.
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmSipRequest = null;
        }
    }
}

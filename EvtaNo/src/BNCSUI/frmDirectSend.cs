/*
 * Keeps direct-send order instructions in a grid and answers a chosen one with an accept message.
 * InsertNewOI takes each arriving instruction. It looks up the instrument, expiry and option type
 * in the security master, writes a row at the top of the grid and inserts the instruction at the
 * head of mlstOIs, so a grid row index is also the list index. btnAccept_Click reads the active
 * row, builds the accept structure from the stored instruction and the row's instrument text,
 * sends it through the main window and marks the row's state cell Accepted. Closing the form
 * clears the main window's reference to it.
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
    /// Order instructions that arrive for direct sending (DMA), listed with their state under the
    /// expidated_order_ columns; Accept answers the chosen instruction with
    /// TC_INT_OI_DMA_RESP_ACCEPT so that it is sent on.
    /// </summary>
    public partial class frmDirectSend : Form
    {
        /// <summary>
        /// Column keys in grid order. Each key is the resource suffix for its header and also the
        /// position of the matching entry in the values array that InsertNewOI builds, so the two
        /// must change together.
        /// </summary>
        private static readonly string[] marrColumns = { "OINumber", "OMSId", "ClientID", "SecurityId", "SecurityName", "Instrument", "ExpiryDate", "OptionType", "Side", "OrderType",
            "OrderQuantity", "LimitPrice", "ExecutedQty", "AveragePrice", "ExchangeId", "OIB_BOOK_TYPE", "OIB_DISC_QTY", "OIB_PENDING_EXCH_QTY", "OIB_SETTLOR", "OIB_SL_NO",
            "OIB_TRANSACTTIME", "OIB_TRIGGER_PRICE" };
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly FarPoint.Win.Spread.FpSpread fpsOrders = new FarPoint.Win.Spread.FpSpread() { Name = "fpsOrders", Bounds = new Rectangle(8, 8, 764, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
        private readonly FarPoint.Win.Spread.SheetView fpsOrdersSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnAccept = new Button() { Name = "btnAccept", Text = "Accept", Bounds = new Rectangle(8, 234, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 1 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(104, 234, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 2 };
        // The instructions in row order, newest first, as the rows show them.
        private readonly List<FIX_OI_REQUEST> mlstOIs = new List<FIX_OI_REQUEST>();

        public frmDirectSend(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmDirectSend";
            Text = "Direct Send";
            ClientSize = new Size(780, 268);
            fpsOrders.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsOrdersSheet });
            Controls.AddRange(new Control[] { fpsOrders, btnAccept, btnClose });
            // There is one column more than there are keys. The last column, at index
            // marrColumns.Length, holds the state text that btnAccept_Click reads and sets.
            fpsOrdersSheet.ColumnCount = marrColumns.Length + 1;
            fpsOrdersSheet.RowCount = 0;
            fpsOrdersSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            for (int col = 0; col < marrColumns.Length; col++)
            {
                // Headers come from resources named "expidated_order_" plus the key, e.g.
                // "expidated_order_ClientID". Every column is locked, so the grid cannot be
                // edited.
                fpsOrdersSheet.Columns[col].Label = clsBALCommon.gobjclsFunction.GetResourceString("expidated_order_" + marrColumns[col]);
                fpsOrdersSheet.Columns[col].Width = 70;
                fpsOrdersSheet.Columns[col].Locked = true;
            }
            fpsOrdersSheet.Columns[marrColumns.Length].Label = "State";
            fpsOrdersSheet.Columns[marrColumns.Length].Locked = true;
            btnAccept.Click += btnAccept_Click;
            btnClose.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmDirectSend = null; };
        }

        /// <summary>Adds an order instruction that just arrived, with its state (Assigned, AmendReq ...).</summary>
        public void InsertNewOI(FIX_OI_REQUEST fixOIRequest, string state)
        {
            SUB_OI_DATA oi = fixOIRequest.subOIRequest.SubOIData;
            string strExch = clsBALCommon.gobjclsFunction.getString(fixOIRequest.subOIRequest.ExchangeId);
            string strSecId = clsBALCommon.gobjclsFunction.getString(oi.SecurityId);
            // Looks the security up on the instruction's own exchange, passing the security id and
            // the exchange id as the query's two parameters.
            DataTable dtSecurity = clsFunctions.ExecuteReaderMasterParamQuery("frmDirectSend_Security", "select INSTRUMENT_NAME, EXPIRY_DATE, OPTION_TYPE from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID = @sec and SEM_EXM_EXCH_ID = @exch", strSecId, strExch);
            // Only the first matching row is used. With no match or a null table, the instrument,
            // expiry and option type cells stay empty.
            DataRow drSecurity = dtSecurity != null && dtSecurity.Rows.Count > 0 ? dtSecurity.Rows[0] : null;
            // There are twenty-three values: one per grid column in marrColumns order, with the
            // state last. Executed quantity and average price start at 0, and pending quantity
            // starts at the full order quantity. A SpreadIndicator of 1 shows as SS in the book
            // type column, and any other value shows as NL.
            object[] values = { oi.InternalOINumber, clsBALCommon.gobjclsFunction.getString(oi.ClOrdId), clsBALCommon.gobjclsFunction.getString(oi.AccountID), strSecId,
                clsBALCommon.gobjclsFunction.getString(oi.Symbol), drSecurity == null ? string.Empty : drSecurity["INSTRUMENT_NAME"], drSecurity == null ? string.Empty : drSecurity["EXPIRY_DATE"],
                drSecurity == null ? string.Empty : drSecurity["OPTION_TYPE"], clsBALCommon.gobjclsFunction.getString(oi.Side), clsBALCommon.gobjclsFunction.getString(oi.OrderType),
                oi.OrderQuantity, oi.Price, 0, 0, strExch, oi.SpreadIndicator == 1 ? "SS" : "NL", oi.DisclosedQuantity, oi.OrderQuantity, clsBALCommon.gobjclsFunction.getString(oi.Settlor),
                oi.SerialNumber, oi.TranscationTime, oi.TriggerPrice, state };
            // The new row goes in at index 0, and the instruction goes in at index 0 of mlstOIs
            // below, so row n and mlstOIs[n] are the same instruction. If one were added at the
            // end and the other not, Accept would answer the wrong instruction.
            fpsOrdersSheet.Rows.Add(0, 1);
            for (int col = 0; col < values.Length; col++)
            {
                fpsOrdersSheet.Cells[0, col].Text = values[col].ToString();
            }
            mlstOIs.Insert(0, fixOIRequest);
        }

        /// <summary>Accepts the chosen instruction, as the OI inbox accepts one: it is then sent on and marked accepted.</summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            int row = fpsOrdersSheet.ActiveRowIndex;
            // Does nothing when there is no active row, when the row is beyond the stored
            // instructions, or when the row is already marked Accepted. The same row is therefore
            // not accepted twice from this grid.
            if (row < 0 || row >= mlstOIs.Count || fpsOrdersSheet.Cells[row, marrColumns.Length].Text == "Accepted")
            {
                return;
            }
            try
            {
                SUB_LOCAL_OI_REQ_DATA oiRequest = mlstOIs[row].subOIRequest;
                // Starts from an all-zero buffer of the structure's marshalled size, so any field
                // not set below goes out as zeros.
                FIX_OI_REQ_ACK_REJ acceptOI = StructureFactory<FIX_OI_REQ_ACK_REJ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(FIX_OI_REQ_ACK_REJ))]);
                acceptOI.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_RESP_ACCEPT;
                acceptOI.IntReqHeader.ExcgId = clsBALCommon.gobjclsFunction.getString(oiRequest.ExchangeId).PadRight(6).ToCharArray();
                // The segment comes from the Instrument column (index 5) that InsertNewOI filled.
                // EQUITY gives E; anything else gives D, including an empty cell when the security
                // lookup found nothing.
                acceptOI.IntReqHeader.Segment = (fpsOrdersSheet.Cells[row, 5].Text.Trim() == "EQUITY" ? "E" : "D").ToCharArray();
                acceptOI.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                acceptOI.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().PadRight(1).ToCharArray();
                // The identifying fields are copied from the stored instruction so the reply
                // refers to it.
                acceptOI.InternalOINumber = oiRequest.SubOIData.InternalOINumber;
                acceptOI.SerialNumber = oiRequest.SubOIData.SerialNumber;
                acceptOI.ClOrdId = oiRequest.SubOIData.ClOrdId;
                acceptOI.AccountID = oiRequest.SubOIData.AccountID;
                acceptOI.Currency = oiRequest.SubOIData.Currency;
                acceptOI.Price = oiRequest.SubOIData.Price;
                acceptOI.TimeInForce = oiRequest.SubOIData.TimeInForce;
                acceptOI.Text = oiRequest.SubOIData.Text;
                acceptOI.SecurityId = oiRequest.SubOIData.SecurityId;
                acceptOI.Exchange = oiRequest.ExchangeId;
                acceptOI.SpreadIndicator = oiRequest.SubOIData.SpreadIndicator;
                acceptOI.SecurityId1 = oiRequest.SubOIData.SecurityID1;
                // The length is set last among the fields, as the marshalled size of the whole
                // reply, and before Twiddle and serialization.
                acceptOI.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(acceptOI);
                acceptOI.Twiddle();
                clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(acceptOI));
                // The row is marked only after SendDataToOrs returns. If building or sending
                // throws, the exception is logged and the row stays unaccepted, so Accept can be
                // tried again.
                fpsOrdersSheet.Cells[row, marrColumns.Length].Text = "Accepted";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnAccept_Click", ex);
            }
        }

        /// <summary>
        /// Gives the grid keyboard focus.
        /// </summary>
        public void SetFocus()
        {
            fpsOrders.Focus();
        }
    }
}

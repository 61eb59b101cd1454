/*
 * Order-entry form helpers that read a last traded price from open market watch windows, refresh
 * bank transfer modes for buy orders, lock and unlock UPI inputs as authentication progresses,
 * open a brokerage details window, and build and send a regulatory indicator request to ORS.
 * RegulatoryRequestToORS copies the form's controls into a fixed-width structure and fills its
 * sub-records by calling fetchRegIndicatorCount once and then fetchRegIndicatorQuery once per
 * index. It then logs the structure, calls Twiddle, serializes it and hands the bytes to the MDI
 * form for sending. Most methods catch every exception and only log it, so a failure leaves the
 * form unchanged or returns 0 or null instead of throwing.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {
        #region User Defined Functions

        /// <summary>
        /// Returns the LTP of the first market watch row matching this order's security, instrument
        /// and exchange, or that row's previous close when its LTP is zero (LTP 0, close 250.4
        /// gives 250.4); returns 0 when the key is not in dictM2MValuesMktWatch, no form matches,
        /// or an exception is logged.
        /// </summary>
        private double GetLptFromMktwatch()
        {
            double LptFromMarketWatch = 0;

            try
            {
                // The key joins exchange text, the segment mapped from the instrument, and the
                // security id with no separator.
                string strKey = cboExchange.Text + clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text] + txtSecId.Text;

                if (clsVariables.dictM2MValuesMktWatch.ContainsKey(strKey))
                {
                    foreach (KeyValuePair<string, System.Windows.Forms.Form> var in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                    {
                        // The same stored row value is looked up in every open market watch form,
                        // so the condition below re-checks security, instrument and exchange
                        // before the row's price is used.
                        MarketWatchSnapShot g_objclsMarketWatch = (var.Value as frmMarketWatch).mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[strKey]);
                        // On the OL book only rows whose market type is also OL qualify; any other
                        // book accepts a row of any market type.
                        if ((g_objclsMarketWatch.SecurityName == txtSecId.Text && g_objclsMarketWatch.InstrumentType == cboInstrument.Text && cboExchange.Text == g_objclsMarketWatch.ExchID) && !(cboBook.Text == "OL" && g_objclsMarketWatch.MktType != "OL"))
                        {
                            LptFromMarketWatch = g_objclsMarketWatch.LTP;
                            if (LptFromMarketWatch == 0)
                            {
                                LptFromMarketWatch = g_objclsMarketWatch.PreviousClose;
                            }
                            // Stops at the first matching form, so later forms are not consulted.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FormLog, "frmOrderEntry", "GetLptFromMktwatch", ex, string.Empty, EnumCriticality.Error, EnumRespOutputColor.Red, string.Empty, EnumRequestType.Log);
            }
            return LptFromMarketWatch;
        }


        /// <summary>
        /// Only buy orders (compared case-insensitively) rebind the transfer mode list, using the
        /// client, settlement type, bank name and bank details; any other side leaves the list as
        /// it is.
        /// </summary>
        private void UpdateTransferMode()
        {
            try
            {
                if (cboBuySell.Text.ToUpper() == "Buy".ToUpper())
                {
                    // The current text is saved because assigning a new DataSource resets the
                    // selection.
                    string Temp = cboTransferMode.Text;
                    cboTransferMode.DataSource = clsFunctions.GetBankTransactionPriv(txtClientId.Text.Trim(), cboSettType.Text.Trim(), cboBankName.Text.Trim(), cboBankDetails.SelectedValue.ToString().Trim());
                    // With more than one mode the earlier choice is restored by text; otherwise
                    // the first item is selected, and on an empty list that assignment throws and
                    // the catch logs it.
                    if (cboTransferMode.Items.Count > 1)
                        cboTransferMode.Text = Temp;
                    else
                        cboTransferMode.SelectedIndex = 0;
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FormLog, " frmOrderEntry","UpdateTransferMode", ex, string.Empty, EnumCriticality.Verbose, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Log);
            }
        }

        /// <summary>
        /// Enables or disables together the hold button, UPI id, transfer mode, bank fields and
        /// client id; the progress handler below calls it with true when authentication times out
        /// or fails.
        /// </summary>
        private void EnableDisableforUPI(bool value)
        {
            btnHold.Enabled = value;
            txtUpiId.Enabled = value;
            cboTransferMode.Enabled = value;
            cboBankDetails.Enabled = value;
            cboBankName.Enabled = value;
            txtClientId.Enabled = value;
        }
        /// <summary>
        /// Shows each progress message in the error label; only the timeout/auth-failed and failed
        /// statuses re-enable the UPI inputs, while Initiated and any other status change nothing
        /// else.
        /// </summary>
        private void ApiRespProgress_ProgressChanged(object sender, ApiProgressModel e)
        {

            try
            {
                lblErrMsg.Text = e.Message;
                enumUpiStatus Status = e.Status;
                switch (Status)
                {
                    case enumUpiStatus.Initiated://Waiting for Customer Authentication
                        break;
                    case enumUpiStatus.TimeOutOrAuthFailed:
                    case enumUpiStatus.Failed://Customer Authentication failed
                        EnableDisableforUPI(true);
                        break;

                        
                }

            }
        
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FormLog, "frmAdhocHoldRelease", "ApiRespProgress_ProgressChanged", ex, string.Empty, EnumCriticality.Verbose, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Log);
            }
        }



        /// <summary>
        /// Opens the brokerage details window only when none exists or the previous one was
        /// disposed; otherwise the click does nothing.
        /// </summary>
        private void lnklblBrokDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmBrokerageDetails == null || clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.IsDisposed)
                {
                    if (string.IsNullOrEmpty(txtPrice.Text) || string.IsNullOrEmpty(txtQty.Text) || string.IsNullOrEmpty(txtSecId.Text))
                    {
                        lblErrMsg.Text = "Enter Symbol along with Price and Quantity.";
                        return;
                    }
                    double OrderPrice = Convert.ToDouble(txtPrice.Text);
                    int Quantity = Convert.ToInt32(txtQty.Text);
                    string Product = cboProduct.Text;
                    string BuySell = cboBuySell.Text;
                    string Segment = cboInstrument.Text;
                    string Security = txtSecId.Text;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails = new TraderWorkstation.Forms.frmBrokerageDetails();
                    // Setting Owner keeps the new window in front of this order form and minimizes
                    // it with the form.
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Owner = this;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.TopLevel = true;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.ShowInTaskbar = false;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.OrderPrice = OrderPrice;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Product = Product;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Quantity = Quantity;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.BuySell = BuySell;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Segment = Segment;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Security = Security;
                    clsMain.gobjFrmMdi.gobjfrmBrokerageDetails.Show();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.DBLog, "frmOrderEntry", "lnklblBrokDetail_LinkClicked", ex, string.Empty, EnumCriticality.Verbose, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Log);
            }
        }
        /// <summary>
        /// Counts regulatory indicator rows for the entered security and exchange and returns the
        /// count as text, or null after a logged failure.
        /// </summary>
        private string fetchRegIndicatorCount()
        {
            try
            {
                // Single quotes in the user text are doubled so they stay inside the SQL string
                // literals.
                string query = "select count(*) as countReg from EXCHANGE_REG_INDICATOR where ERI_SEM_SECURITY_ID = '" + txtSecId.Text.Replace("'", "''") + "' and ERI_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                return dt.Rows[0]["COUNTREG"].ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.DBLog, "frmOrderEntry", "fetchRegIndicatorCount", ex, string.Empty, EnumCriticality.Verbose, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Log);
            }
            return null;
        }
        /// <summary>
        /// Runs the full indicator query again on every call and returns row k's indicator; the
        /// query has no ORDER BY, and an out-of-range k is logged and yields null.
        /// </summary>
        private string fetchRegIndicatorQuery(int k)
        {
            try
            {
                string query = "select ERI_ASMGSM_INDICATOR from EXCHANGE_REG_INDICATOR where ERI_SEM_SECURITY_ID = '" + txtSecId.Text.Replace("'", "''") + "' and ERI_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "'";
                DataTable dt = clsBALCommon.gobjclsFunction.ExecuteReader(query);
                return dt.Rows[k]["ERI_ASMGSM_INDICATOR"].ToString();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.DBLog, "frmOrderEntry", "fetchRegIndicatorQuery", ex, string.Empty, EnumCriticality.Verbose, EnumRespOutputColor.Green, string.Empty, EnumRequestType.Log);
            }
            return null;
        }
        /// <summary>
        /// Builds one EQU_REG_IND_MSG_REQ from the form and sends it; a conversion failure on any
        /// field (for example an empty quantity) is logged and nothing is sent.
        /// </summary>
        public void RegulatoryRequestToORS(char actionClicked) //Sending of Regulatory Request
        {
            try
            {
                string strProduct;

                byte[] sbRef = null;
                EQU_REG_IND_MSG_REQ RegReq = new EQU_REG_IND_MSG_REQ();
                // The first instance only supplies Marshal.SizeOf; it is replaced by a structure
                // built from a new buffer of that size, and MsgLength below is set to the same
                // size.
                RegReq = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<EQU_REG_IND_MSG_REQ>.GetStructure(new byte[Marshal.SizeOf(RegReq)]);
                RegReq.IntReqHeader.SeqNo = 0;
                RegReq.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(RegReq);
                RegReq.IntReqHeader.InternalTransCode = -7131;
                RegReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // PadRight only pads to the given width and never truncates, so a longer text
                // yields a longer char array.
                RegReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).PadRight(1).ToCharArray();
                RegReq.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                RegReq.IntReqHeader.Segment = cboInstrument.Text.PadRight(1).ToCharArray();
                RegReq.transaction_tcode = Convert.ToInt16(transcode);
                RegReq.ClientId = txtClientId.Text.PadRight(12).ToCharArray();
                // If the product is not in ProductValues, strProduct stays null and Convert.ToChar
                // throws; it also throws for any mapped value that is not exactly one character.
                ProductValues.TryGetValue(cboProduct.Text, out strProduct);
                RegReq.ProductId = Convert.ToChar(strProduct);
                RegReq.SecurityId = txtSecId.Text.PadRight(12).ToCharArray();
                RegReq.BookType = cboBook.Text.PadRight(2).ToCharArray();
                RegReq.InstrumentName = cboInstrument.Text.PadRight(6).ToCharArray();
                if (txtDQQty.Text != "")
                {
                    RegReq.DiscQty = Convert.ToInt32(txtDQQty.Text);
                }
                else
                {
                    RegReq.DiscQty = 0;
                }
                // A trigger price is sent only for the SL book; every other book sends 0.
                if (cboBook.Text == "SL")
                {
                    RegReq.triggerprice = Convert.ToDouble(txtTrgrPrice.Text);
                }
                else
                {
                    RegReq.triggerprice = 0;
                }
                if (!string.IsNullOrEmpty(txtCustID.Text.Trim()))
                {
                    RegReq.Settler = txtCustID.Text.PadRight(30).ToCharArray();
                }
                else
                {
                    // An empty custodian id is sent as 30 spaces.
                    RegReq.Settler = " ".PadRight(30).ToCharArray();
                }
                RegReq.D2C1 = clsBALCommon.gobjclsFunction.GetD2C1Flag(txtClientId.Text.Trim()).PadRight(1).ToCharArray();
                if (txtMProt.Text != "")
                {
                    RegReq.MktProtectPer = Convert.ToInt16(txtMProt.Text);
                }
                else
                {
                    RegReq.MktProtectPer = 0;
                }
                // OrderType is set only for EQUITY; other instruments keep the value from the new
                // buffer.
                if (cboInstrument.Text == "EQUITY")
                {
                    RegReq.OrderType = "1L".PadRight(3).ToCharArray();
                }
                // The comparison is case-sensitive, so any text other than exactly "Buy" is sent
                // as a sell.
                if (cboBuySell.Text.ToString() == "Buy")
                {
                    RegReq.BuySellIndicator = "B".PadRight(1).ToCharArray();
                }
                else
                {
                    RegReq.BuySellIndicator = "S".PadRight(1).ToCharArray();
                }

                RegReq.Qty = Convert.ToDouble(txtQty.Text);
                // A "MKT" price sends MKTFlag '1' with price 0; anything else must parse as a
                // double.
                if (txtPrice.Text == "MKT")
                {
                    RegReq.MKTFlag = '1';
                    RegReq.price = 0;
                }
                else
                {
                    RegReq.MKTFlag = '0';
                    RegReq.price = Convert.ToDouble(txtPrice.Text);
                }
                // IOC, GTC and DAY each set only their own flag; "GTDt" sets none of the three and
                // instead sends the date picker text as validity.
                if (cboOrdType.Text.Trim() == "IOC")
                {
                    RegReq.IOCFlag = '1';
                }
                else
                {
                    RegReq.IOCFlag = '0';
                }
                if (cboOrdType.Text.Trim() == "GTC")
                {
                    RegReq.GTCFlag = '1';
                }
                else
                {
                    RegReq.GTCFlag = '0';
                }
                if (cboOrdType.Text.Trim() == "DAY")
                {
                    RegReq.DayFlag = '1';
                }
                else
                {
                    RegReq.DayFlag = '0';
                }
                if (cboOrdType.Text.Trim() == "GTDt")
                {
                    RegReq.Validity = dateTimePickerGTD.Text.PadRight(11).ToCharArray();
                }
                else
                {
                    RegReq.Validity = "".PadRight(11).ToCharArray();
                }
                RegReq.REG_Actionclicked = actionClicked;
                // A null count from a failed query converts to 0, so the request then goes out
                // with no sub-records.
                Int16 registerCount = Convert.ToInt16(fetchRegIndicatorCount());
                RegReq.no_of_sub_records = registerCount;

                // Each index costs another database query; a count larger than sRegmsg's length
                // throws inside the loop and the request is not sent.
                for (int j = 0; j < registerCount; j++)
                {
                    RegReq.sRegmsg[j].RegIndicator = Convert.ToInt32(fetchRegIndicatorQuery(j));
                }

                // The structure is logged before Twiddle, so the log shows the fields exactly as
                // filled above.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FormLog, "frmPriceWarning", "RegulatoryRequestToORS",
                    null, clsBALCommon.gobjclsFunction.StructureToString(RegReq),
                    EnumCriticality.Error, EnumRespOutputColor.Red, "Check the Parameters", EnumRequestType.Info);
                
                // Twiddle must run before RawSerialize, because the serialized bytes are what
                // SendDataToOrs transmits.
                RegReq.Twiddle();
                sbRef = clsBALCommon.RawSerialize(RegReq);
                clsMain.gobjFrmMdi.SendDataToOrs(sbRef);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.FormLog, "frmPriceWarning", "RegulatoryRequestToORS", ex, "", EnumCriticality.Verbose, EnumRespOutputColor.Green, "", EnumRequestType.Log);
            }
        }


        #endregion

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

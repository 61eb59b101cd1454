using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Instruments = RaldeVia.MiraVex.clsConstantsEnums.Instruments;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        /// <summary>
        /// Native entry points of the execution adapter library. Each takes the Order struct by
        /// value, using the C calling convention, and returns an int status.
        /// </summary>
        [DllImport("BnZ_APIs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BnZAPI_Connect();

        [DllImport("BnZ_APIs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BnZAPI_PlaceOrder(Order order);

        [DllImport("BnZ_APIs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BnZAPI_ModifyOrder(Order order);

        [DllImport("BnZ_APIs.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int BnZAPI_CancelOrder(Order order);

        [DllImport("BnZ_APIs.dll", CallingConvention = CallingConvention.Cdecl)]
         public static extern int BnZAPI_ReverseOrder(Order order);


        /// <summary>
        /// Filled in by the caller before the form loads. Load reads side, quantity, symbol, price,
        /// instrument type and exchange from it, and both button handlers write the algo fields
        /// back into it.
        /// </summary>
        public Order _orderrequest;
        DataTable dataTable = null;
        DataTable dataRecieve = null;
        byte bInstType = 0;
        string strInstGroup = "";
        string strInstType = "";
        private int iParticipantCode = Client.GetClientInstance().UserInfo.ParticipantCode;
        /// <summary>
        /// Each row must carry PARTCIPANTCODE, INSTCODE, DATACODE and EXCHGCODE as Double columns,
        /// because cboExchange_SelectedIndexChanged reads them with Field&lt;Double&gt;.
        /// </summary>
        DataTable dtBSESymbol = new DataTable(); // This table contain distinct set of BSE symbols handled by TWS

        object BSEExchange = Enum.Parse(typeof(ExchangeList), "BSE");
        object NSEExchange = Enum.Parse(typeof(ExchangeList), "NSE");
        object InstrumentCode, SymbolCode, AlgoCategory;
        string AlgorithmName = "", OrderType = "";
        private int intActiveOrderId;
        short shrtParticipantCode, shrtCPCode;
        object objExchGrpID;
















        private void txtBSEQty_Enter(object sender, EventArgs e)
        {
            this.txtBSEQty.SelectAll();
        }


        private void txtBSEQtyPer_Enter(object sender, EventArgs e)
        {
            this.txtBSEQtyPer.SelectAll();
        }



        private void txtICEBERGBulkTrdQtyToBeExcluded_Enter(object sender, EventArgs e)
        {
            this.txtICEBERGBulkTrdQtyToBeExcluded.SelectAll();
        }
        private void txtIcebergMaxOrderQty_Enter(object sender, EventArgs e)
        {
            this.txtIcebergMaxOrderQty.SelectAll();
        }


        private void txtIcebergMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtIcebergMktProtPct.SelectAll();
        }
        private void txtIcebergMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            this.txtIcebergMaxOrderQtyPer.SelectAll();
        }


        private void txtIcebergMaxPerVolume_Enter(object sender, EventArgs e)
        {
            this.txtIcebergMaxPerVolume.SelectAll();
        }

        private void txtIcebergMinDisclosedQty_Enter(object sender, EventArgs e)
        {
            this.txtIcebergMinDisclosedQty.SelectAll();
        }


        private void txtIcebergSliceInterval_Enter(object sender, EventArgs e)
        {
            this.txtIcebergSliceInterval.SelectAll();
        }
        private void txtIcebergTicksize_Enter(object sender, EventArgs e)
        {
            this.txtIcebergTicksize.SelectAll();
        }


        private void txtLimitPrice_Enter(object sender, EventArgs e)
        {
            this.txtLimitPrice.SelectAll();
        }


        private void txtNSEQty_Enter(object sender, EventArgs e)
        {
            this.txtNSEQty.SelectAll();
        }

        private void txtNSEQtyPer_Enter(object sender, EventArgs e)
        {
            this.txtNSEQtyPer.SelectAll();
        }




        private void txtPOVBulkTrdQtyToBeExcluded_Enter(object sender, EventArgs e)
        {
            this.txtPOVBulkTrdQtyToBeExcluded.SelectAll();
        }

        private void txtPOVMaxOrderQty_Enter(object sender, EventArgs e)
        {
            this.txtPOVMaxOrderQty.SelectAll();
        }
       private void txtPOVMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            this.txtPOVMaxOrderQtyPer.SelectAll();
        }
                
        private void txtPOVTargetPerVolume_Enter(object sender, EventArgs e)
        {
            this.txtPOVTargetPerVolume.SelectAll();
        }

        private void txtPOVAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            this.txtPOVAggressionMonitoringInterval.SelectAll();
        }

        private void txtPOVRandomness_Enter(object sender, EventArgs e)
        {
            this.txtPOVRandomness.SelectAll();
        }

        private void txtPOVSliceInterval_Enter(object sender, EventArgs e)
        {
            this.txtPOVSliceInterval.SelectAll();
        }

        private void txtPOVTickSize_Enter(object sender, EventArgs e)
        {
            this.txtPOVTickSize.SelectAll();
        }
       private void txtPOVMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtPOVMktProtPct.SelectAll();
        }



        private void txtSide_Enter(object sender, EventArgs e)
        {
            this.txtSide.SelectAll();
        }


        private void txtSymbol_Enter(object sender, EventArgs e)
        {
            this.txtSymbol.SelectAll();
        }
        private void txtInst_Enter(object sender, EventArgs e)
        {
            this.txtInst.SelectAll();
        }
        private void txtTotalQty_Enter(object sender, EventArgs e)
        {
            this.txtTotalQty.SelectAll();
        }

        private void txtTWAPAggressionMonitoringInterval_Enter(object sender, EventArgs e)
        {
            this.txtTWAPAggressionMonitoringInterval.SelectAll();
        }






        private void txtTWAPMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtTWAPMktProtPct.SelectAll();
        }

        private void txtTWAPMaxPerVolume_Enter(object sender, EventArgs e)
        {
            this.txtTWAPMaxPerVolume.SelectAll();
        }


        private void txtTWAPMaxOrderQtyPer_Enter(object sender, EventArgs e)
        {
            this.txtTWAPMaxOrderQtyPer.SelectAll();
        }



        private void txtTWAPRandomness_Enter(object sender, EventArgs e)
        {
            this.txtTWAPRandomness.SelectAll();
        }


        private void txtTWAPSliceInterval_Enter(object sender, EventArgs e)
        {
            this.txtTWAPSliceInterval.SelectAll();
        }


        private void txtTWAPTickSize_Enter(object sender, EventArgs e)
        {
            this.txtTWAPTickSize.SelectAll();
        }



        private void txtVWAPMktProtPct_Enter(object sender, EventArgs e)
        {
            this.txtVWAPMktProtPct.SelectAll();
        }

        /// <summary>
        /// Marshals the update onto the UI thread when it is called from another thread.
        /// </summary>
        private void SetText(string text)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.txtBSEQty.InvokeRequired)
            {
                SetTextCallback d = new SetTextCallback(SetText);
                this.Invoke(d, new object[] { text });
            }
            else
            {
                this.txtBSEQty.Text = text;
            }
        }

        private string FormatDateTime(DateTime dateTime)
        {
            // The invariant culture keeps the "yyyy-MM-dd HH:mm:ss" layout fixed. The splitting
            // code above and GetUTCTime rely on that layout.
            return (dateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Maps 1 to "B" and 2 to "S". Any other value gives an empty string. The tracking flag
        /// gives the same mapping in both branches.
        /// </summary>
        private string BuySell(int iBuy, string Track)
        {
            string strBuySell = String.Empty;
            if (Track == "N")
            {
                switch (iBuy)
                {
                    case 1:
                        strBuySell = "B";
                        break;
                    case 2:
                        strBuySell = "S";
                        break;
                }
            }
            else
            {              
                switch (iBuy)
                {
                    case 1:
                        strBuySell = "B";
                        break;
                    case 2:
                        strBuySell = "S";
                        break;
                }
            }
            return strBuySell;
        }
        /// <summary>
        /// Instrument type 2 maps to "Equity F", and 4, 8, 9 and 26 map to "Comodity". Every other
        /// type maps to "Equity".
        /// </summary>
        private string InstrumentList(int value)
        {
            string strEnumValue = "Select";
            switch (value)
            {
                case 2:
                    strEnumValue = "Equity F";
                    break;               
                case 4:
                case 8:
                case 9:
                case 26:
                    strEnumValue = "Comodity";
                    break;                
                default:
                    strEnumValue = "Equity";
                    break;
            }
            return strEnumValue;
        }
        /// <summary>
        /// Exchange 3 gives a "BSE" label and 4 an "NSE" label, refined by instrument type when it
        /// matches one of the named members. Exchange 7 gives "MCX Comodity". Any other exchange
        /// keeps "Select".
        /// </summary>
        private string InstrumentType(int value, int InstType)
        {
            string strEnumValue = "Select";
            switch (value)
            {
                case 3:
                    strEnumValue = "BSE ";                   
                    if (((Instruments)Enum.Parse(typeof(Instruments), "E9")) == ((Instruments)InstType))
                    {
                        strEnumValue = "BSECPFI";
                    }
                    else if (((Instruments)Enum.Parse(typeof(Instruments), "E0")) == ((Instruments)InstType) || ((Instruments)Enum.Parse(typeof(Instruments), "E4")) == ((Instruments)InstType))
                    {
                        strEnumValue = "BSEGEQ";
                    }
                    break;
                case 4:
                    strEnumValue = "NSE ";
                    if (((Instruments)Enum.Parse(typeof(Instruments), "8U")) == ((Instruments)InstType) || ((Instruments)Enum.Parse(typeof(Instruments), "7A")) == ((Instruments)InstType))
                    {
                        strEnumValue = "NSEOPT";
                    }
                    else if (((Instruments)Enum.Parse(typeof(Instruments), "4U")) == ((Instruments)InstType) || ((Instruments)Enum.Parse(typeof(Instruments), "3A")) == ((Instruments)InstType))
                    {
                        strEnumValue = "NSEFUT";
                    }
                    else if (((Instruments)Enum.Parse(typeof(Instruments), "0U")) == ((Instruments)InstType) || ((Instruments)Enum.Parse(typeof(Instruments), "0A")) == ((Instruments)InstType))
                    {
                        strEnumValue = "NSEEQ";
                    }
                    break;
                case 7:
                    strEnumValue = "MCX Comodity";
                    break;
            }
            return strEnumValue;
        }
        /// <summary>
        /// An order type not listed here leaves str null, and Enum.Parse then throws
        /// ArgumentNullException.
        /// </summary>
        private object AlgoCategoryType(string OrderType)
        {
            string str = null;
            switch (OrderType)
            {
                case "NativeIceberg":
                    str = "Iceberg";
                    break;
                
                    case "Iceberg":
                    str = "Iceberg";
                    break;                

                case "Vollum":
                    str = "VWAP";
                    break;

                case "POV":
                    str = "POV";
                    break;

                case "TWAP":
                    str = "TWAP";
                    break;                
            }
            return  Enum.Parse(typeof(AlgoCategory), str);
        }
        /// <summary>
        /// Exchange codes 3, 4 and 7 are mapped to licence feature codes 6, 7 and 37. For each
        /// "EXCH" licence row, every character of column 4 is parsed as a single digit and compared
        /// with that feature code. On a match, the order's own exchange is added to cboExchange.
        /// </summary>
        private void ExchangeSubscription()
        {
            SqlDataAccessLib _objSqlDataAccessLib = new SqlDataAccessLib();
            DataSet objDataSet = new DataSet();
            byte bExch = 0;
            switch (_orderrequest.nExchange)
            {
                case 3:
                    bExch = Convert.ToByte(6);
                    break;
                case 4:
                    bExch = Convert.ToByte(7);
                    break;
                case 7:
                    bExch = Convert.ToByte(37);
                    break;                
            }            
            objDataSet = _objSqlDataAccessLib.GetParticipantLicensefeature(0, Convert.ToInt16(Client.GetClientInstance().UserInfo.ParticipantCode));
            // A null or empty result leaves cboExchange untouched.
            DataTable dt = (objDataSet != null && objDataSet.Tables.Count > 0) ? objDataSet.Tables[0] : null;
            if (dt != null && dt.Rows.Count > 0)
            {
                foreach (DataRow objDataRow in dt.Rows)
                {
                    string strActivationName = objDataRow[3].ToString();
                    switch (strActivationName)
                    {
                        case "EXCH":
                            cboExchange.Items.Clear();
                            foreach (char c in objDataRow[4].ToString())
                            {
                                if (Convert.ToSByte(c.ToString(), CultureInfo.CurrentCulture) == bExch)
                                {
                                    cboExchange.Items.Add(RetExch(_orderrequest.nExchange));
                                }
                            }                            
                            break;                        
                    }
                }
            }
        }
        /// <summary>
        /// Maps 3 to "BSE", 4 to "NSE" and 7 to "MCX". Any other code gives "Select".
        /// </summary>
        private string RetExch(int nExch)
        {
            string strEnumValue = "Select";
            switch (nExch)
            {
                case 3:
                    strEnumValue = "BSE";
                    break;
                case 4:
                    strEnumValue = "NSE";
                    break;
                case 7:
                    strEnumValue = "MCX";
                    break;
            }
            return strEnumValue;
        }      
        /// <summary>
        /// Applies to Iceberg only. If min disclosed exceeds max disclosed, the unload timer is
        /// armed, and btnCreate_Click checks that timer to skip the send.
        /// </summary>
        private void isValidQty()
        {
            switch (Convert.ToInt32(cboOrderType.SelectedValue))
            {
                case 1:
                    // Iceberg
                    if (this.txtICEBERGBulkTrdQtyToBeExcluded.Text.Length == 0)
                        MessageBox.Show("Kindly provide proper Bulk Trade Qty excluded.");
                    if (Convert.ToInt32(this.txtIcebergMinDisclosedQty.Text.Trim()) > Convert.ToInt32(this.txtIcebergMaxOrderQty.Text.Trim()))
                    {
                        ShowMessageBox("Min DisQty should be less than Max Disclosed.");
                        this.tmr_Unload.Enabled = true;
                        return;
                    }
                    break;
            }
        }
        private void ShowMessageBox(string strMsg, string strHead)
        {
            string str = !string.IsNullOrEmpty(strHead) ? strHead : "Algo Orders";
        }

        private void ShowMessageBox(string strMsg)
        {
            ShowMessageBox(strMsg, null);
        }
        public bool IsValidConditionALGO()
        {
            if (txtTotalQty.Text.Trim().Length == 0)
            {
                ShowMessageBox("Kindly Select the proper Total Quantity.");
                return false;
            }
            // This switches on the item index, not the category value. The order of items added in
            // cboExchange_SelectedIndexChanged decides which case runs.
            switch (cboOrderType.SelectedIndex)
            {
                case 1:
                    if (txtIcebergMaxOrderQtyPer.Text.Length == 0 && Convert.ToInt32(txtIcebergMaxOrderQty.Text) == 0)
                    {
                        ShowMessageBox("Kindly Select the proper Max Order Qty. Quantity.");
                        return false;
                    }
                    if (Convert.ToInt32(txtIcebergMinDisclosedQty.Text) == 0)
                    {
                        ShowMessageBox("Kindly Select the proper Max Disclosed Qty");
                        return false;
                    }
                    if (Convert.ToInt32(txtIcebergMinDisclosedQty.Text) > Convert.ToInt32(txtIcebergMaxOrderQty.Text))
                    {
                        ShowMessageBox("Min DisQty should be less than Max Disclosed.");
                        return false;
                    }
                    Convert.ToInt32(txtTotalQty.Text);
                    txtIcebergMaxOrderQtyPer.Text = "";
                    break;
                case 2:
                case 3:
                    // The VWAP slice interval must parse as an int above zero here. A value in
                    // "00:05:00" form throws FormatException in Convert.ToInt32.
                    if (Convert.ToInt32(txtVWAPSliceInterval.Text.Trim().ToString()) <= 0)
                    {
                        ShowMessageBox(" Kindly Select the proper Slice Interval.");
                        return false;
                    }
                    if (txtVWAPSubSliceInterval.Text == string.Empty || Convert.ToInt32(txtVWAPSubSliceInterval.Text.Trim().ToString()) <= 0)
                    {
                        MessageBox.Show(" Kindly Select the proper Sub Slice Interval.");
                        return false;
                    }
                    break;
                case 4:
                    if (Convert.ToInt32(txtPOVTargetPerVolume.Text.Trim()) <= 0)
                    {
                        MessageBox.Show(" Kindly Select the proper Target Volume.");
                        return false;
                    }
                    break;
                default:
                    return true;
            }
            return true;
        }


        /// <summary>
        /// Stamps the common algo fields, validates and sends. After a send, the request reference
        /// is cleared and the form closes on the unload timer, so the same request is never sent
        /// twice.
        /// </summary>
        private void CommitOrder()
        {
            _orderrequest.nOrderMappedCode = 0;
            _orderrequest.nOrderActionID = 31341;
            _orderrequest.nOrderStatus = 0;
            _orderrequest.nAlgoID = Convert.ToInt32(cboOrderType.SelectedValue);
            // Both the algo id and the category take the numeric value stored in
            // cboOrderType.SelectedValue.
            _orderrequest.nAlgoOrdCategory = Convert.ToInt32(cboOrderType.SelectedValue);
            _orderrequest.nBatchGroupID = 0;

            if (!IsValidConditionALGO())
            {
                return;
            }
            // Committing an ORDER
            int nReply = -1;
            int _algoOrderType = Convert.ToInt32(cboOrderType.SelectedValue);
            switch (_algoOrderType)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    // Every algo from 1 to 5 goes through the same adapter call. Any other value
                    // sends nothing.
                    nReply = QuantalAdapter.API_PlaceOrder(_orderrequest);
                    MessageBox.Show("Algo Orders Send Sucessfully", "Algo Orders", MessageBoxButtons.OK);

                    this.tmr_Unload.Enabled = true;
                    _orderrequest = null;
                    break;
            }
        }
        public bool IsValidConditionToSend()
        {
            bool flag;
            if (this.txtTotalQty.Text.Trim().Length == 0)
            {
                this.ShowMessageBox("Kindly Select the proper Total Quantity a");
                flag = false;
            }
            else
            {
                // The BSE and NSE quantities must add up exactly to the total. For example, a
                // total of 1000 needs 600 + 400. 600 + 300 is rejected as less, and 600 + 500 as
                // greater.
                decimal num = decimal.Parse(this.txtBSEQty.Text.Trim()) + decimal.Parse(this.txtNSEQty.Text.Trim());
                if (0 < (num - long.Parse(this.txtTotalQty.Text.Trim())))
                {
                    this.ShowMessageBox("Total BSE and NSE Qty is greater than Total Qty");
                    flag = false;
                }
                else if(0 > (num - long.Parse(this.txtTotalQty.Text.Trim())))
                {
                    this.ShowMessageBox("Total BSE and NSE Qty is less than Total Qty");
                    flag = false;
                    
                }
                else
                {
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// The total and the Iceberg max percent must both parse as ints. If not, both max fields
        /// are reset to "0" and false is returned.
        /// </summary>
        private bool IsProperIceMaxOrderQtyPer()
        {
            if (!int.TryParse(this.txtTotalQty.Text, out var result))
            {
                ShowMessageBox(" Kindly Provide the Proper Total Quantity to enter Max Order Qty %.");
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                return false;
            }

            if (!int.TryParse(this.txtIcebergMaxOrderQtyPer.Text, out var iresult))
            {
                ShowMessageBox(" Kindly Provide the Proper Integer value in percentage field to enter Max Order Qty %.");
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                return false;
            }
            return true;
        }
        /// <summary>
        /// The total and the Iceberg min percent must both parse as ints. If not, both min fields
        /// are reset to "0".
        /// </summary>
        private bool IsProperIceMinOrderQtyPer()
        {
            if (!int.TryParse(this.txtTotalQty.Text, out var result))
            {
                ShowMessageBox(" Kindly Provide the Proper Total Quantity to enter Min Order Qty %.");
                this.txtIcebergMinDisclosedQty.Text = "0";
                this.txtIcebergMinDisclosedQtyPer.Text = "0";
                return false;
            }         
            if (!int.TryParse(this.txtIcebergMinDisclosedQtyPer.Text, out var iresult))
            {
                ShowMessageBox(" Kindly Provide the Proper Integer value in percentage field to enter Min Order Qty %.");
                this.txtIcebergMinDisclosedQty.Text = "0";
                this.txtIcebergMinDisclosedQtyPer.Text = "0";
                return false;
            }
            return true;
        }
        /// <summary>
        /// If any of the total, max disclosed or min disclosed fails int parsing, all four Iceberg
        /// quantity and percent fields are reset to "0".
        /// </summary>
        private bool IsProperTotalQty()
        {

            if (!int.TryParse(this.txtTotalQty.Text, out var result))
            {
                ShowMessageBox(" Kindly Provide the Proper Total Quantity.");
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                this.txtIcebergMinDisclosedQtyPer.Text = "0";
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMinDisclosedQty.Text = "0";
                return false;

            }
            if (!int.TryParse(this.txtIcebergMaxOrderQty.Text, out var iresult))
            {
                ShowMessageBox(" Kindly Provide the Proper Max Order Qty Quantity.");
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                this.txtIcebergMinDisclosedQtyPer.Text = "0";
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMinDisclosedQty.Text = "0";
                return false;

            }
            if (!int.TryParse(this.txtIcebergMinDisclosedQty.Text, out var mresult))
            {
                ShowMessageBox(" Kindly Provide the Proper Min Disc Qty Quantity.");
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                this.txtIcebergMinDisclosedQtyPer.Text = "0";
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMinDisclosedQty.Text = "0";
                return false;

            }
            return true;
        }
        private bool IsProperTwapMaxOrdQtyPer()
        {
            if (!int.TryParse(this.txtTotalQty.Text, out var result))
            {
                ShowMessageBox(" Kindly Provide the Proper Total Quantity to enter Max Order Qty %.");
                this.txtTWAPMaxOrderQty.Text = "0";
                this.txtTWAPMaxOrderQtyPer.Text = "0";
                return false;
            }
            if (!int.TryParse(this.txtTWAPMaxOrderQtyPer.Text, out var iresult))
            {
                this.txtTWAPMaxOrderQty.Text = "0";
                this.txtTWAPMaxOrderQtyPer.Text = "0";
                return false;
            }
            return true;
        }

        /// <summary>
        /// true checks the Iceberg total and percent fields, and false checks the TWAP ones. On
        /// failure, only that algo's quantity and percent are reset.
        /// </summary>
        private bool IsProperTotalQty(bool bIceberg)
        {
            if (bIceberg && !int.TryParse(this.txtTotalQty.Text, out var result))
            {
                ShowMessageBox("Kindly Provide the Proper Total Quantity to enter Max Order Qty %.");
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                return false;
            }
            if (!bIceberg && !int.TryParse(this.txtTotalQty.Text, out var result1))
            {
                ShowMessageBox("Provide proper value in % field to calculate Max Order Qty.");
                this.txtTWAPMaxOrderQty.Text = "0";
                this.txtTWAPMaxOrderQtyPer.Text = "0";
                return false;
            }
            if (bIceberg && !int.TryParse(this.txtIcebergMaxOrderQtyPer.Text, out var iresult))
            {
                ShowMessageBox("Provide proper value in % field to calculate Max Order Qty.");
                this.txtIcebergMaxOrderQty.Text = "0";
                this.txtIcebergMaxOrderQtyPer.Text = "0";
                return false;
            }
            if (!bIceberg && !int.TryParse(this.txtTWAPMaxOrderQtyPer.Text, out var tresult))
            {
                ShowMessageBox("Provide proper value in % field to calculate Max Order Qty.");
                this.txtTWAPMaxOrderQty.Text = "0";
                this.txtTWAPMaxOrderQtyPer.Text = "0";
                return false;
            }
            return true;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAlgoOrderCreator = new Label();
            this.panel1 = new Panel();
            this.chkNonMandatory = new CheckBox();
            this.txtSide = new TextBox();
            this.txtTotalQty = new TextBox();
            this.txtLimitPrice = new TextBox();
            this.lblLimitPrice = new Label();
            this.lblTotalQty = new Label();
            this.lblSide = new Label();
            this.txtOMSId = new TextBox();
            this.txtSymbol = new TextBox();
            this.txtInst = new TextBox();
            this.lblInst = new Label();
            this.lblExchange = new Label();
            this.lblSymbol = new Label();
            this.lblOMSID = new Label();
            this.cboExchange = new ComboBox();
            this.lblOrderType = new Label();
            this.cboOrderType = new ComboBox();
            this.gbRollOverTime = new GroupBox();
            this.dtEndTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.dtStartTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.chkRollOverTime = new CheckBox();
            this.lblROStartTime = new Label();
            this.lblROEndTime = new Label();
            this.gbExchangeAll = new GroupBox();
            this.lblBSEQty = new Label();
            this.txtBSEQtyPer = new TextBox();
            this.txtBSEQty = new TextBox();
            this.lblNSEQty = new Label();
            this.txtNSEQtyPer = new TextBox();
            this.txtNSEQty = new TextBox();
            this.lblExchAllQtyPer = new Label();
            this.gbVWAPMandatory = new GroupBox();
            this.txtVWAPSubSliceInterval = new TextBox();
            this.txtVWAPSliceInterval = new TextBox();
            this.lblVWAPSliceInterval = new Label();
            this.lblVWAPSubSliceInterval = new Label();
            this.gbPOVMandatory = new GroupBox();
            this.txtPOVTargetPerVolume = new TextBox();
            this.lblTWAPBulkTrdQtyToBeExcluded = new Label();
            this.lblPOVTargetPerVolume = new Label();
            this.txtPOVBulkTrdQtyToBeExcluded = new TextBox();
            this.gbIcebergMandatory = new GroupBox();
            this.txtICEBERGBulkTrdQtyToBeExcluded = new TextBox();
            this.lblICEBERGBulkTrdQtyToBeExcluded = new Label();
            this.txtIcebergMaxOrderQtyPer = new TextBox();
            this.txtIcebergMaxOrderQty = new TextBox();
            this.lblIcebergMaxDisclosedQty = new Label();
            this.lblIcebergMaxOrdQtyPer = new Label();
            this.gbTWAPMandatory = new GroupBox();
            this.txtTWAPBulkTrdQtyToBeExcluded = new TextBox();
            this.lblPOVBulkTrdQtyToBeExcluded = new Label();
            this.txtTWAPSliceInterval = new TextBox();
            this.lblTWAPSliceInterval = new Label();
            this.gbPOVNonMandatory = new GroupBox();
            this.lblPOVMktProtPct = new Label();
            this.txtPOVMktProtPct = new TextBox();
            this.cboPOVVolAtExch = new ComboBox();
            this.lblPOVVolAtExch = new Label();
            this.txtPOVMaxOrderQtyPer = new TextBox();
            this.txtPOVAggressionMonitoringInterval = new TextBox();
            this.lblPOVTickSize = new Label();
            this.lblPOVAggressionMonitoringInterval = new Label();
            this.cboPOVRefPriceLevel = new ComboBox();
            this.chkPOVRandomness = new CheckBox();
            this.txtPOVRandomness = new TextBox();
            this.txtPOVTickSize = new TextBox();
            this.lblPOVAgressivenessLevel = new Label();
            this.txtPOVSliceInterval = new TextBox();
            this.lblPOVSliceInterval = new Label();
            this.txtPOVMaxOrderQty = new TextBox();
            this.lblPOVMaxOrderQty = new Label();
            this.cboPOVAggressiveness = new ComboBox();
            this.lblPOVAggressiveness = new Label();
            this.lblPOVMaxOrdQtyPer = new Label();
            this.gbIcebergNonMandatory = new GroupBox();
            this.cboIcebergVolAtExch = new ComboBox();
            this.lblIcebergVolAtExch = new Label();
            this.lblIcebergMktProtPct = new Label();
            this.txtIcebergMktProtPct = new TextBox();
            this.txtIcebergMinDisclosedQtyPer = new TextBox();
            this.lblIcebergMaxPerVolume = new Label();
            this.txtIcebergMaxPerVolume = new TextBox();
            this.lblIcebergTickSize = new Label();
            this.lblIcebergAggressionMonitoringInterval = new Label();
            this.cboIcebergRefPriceLevel = new ComboBox();
            this.txtIcebergTicksize = new TextBox();
            this.txtIcebergAggressionMonitoringInterval = new TextBox();
            this.lblIcebergRefPriceLevel = new Label();
            this.txtIcebergSliceInterval = new TextBox();
            this.lblIcebergSliceInterval = new Label();
            this.txtIcebergMinDisclosedQty = new TextBox();
            this.lblIcebergMinDisclosedQty = new Label();
            this.cboIcebergRefPriceType = new ComboBox();
            this.lblIcebergRefPriceType = new Label();
            this.lblIcebergMinOrdQtyPer = new Label();
            this.chkIcebergRandomnessFlag = new CheckBox();
            this.gbTWAPNonMandatory = new GroupBox();
            this.cboTWAPVolAtExch = new ComboBox();
            this.lblTWAPVolAtExch = new Label();
            this.lblTWAPMktProtPct = new Label();
            this.txtTWAPMktProtPct = new TextBox();
            this.txtTWAPMaxOrderQtyPer = new TextBox();
            this.txtTWAPMaxPerVolume = new TextBox();
            this.lblTWAPMaxPerVolume = new Label();
            this.txtTWAPAggressionMonitoringInterval = new TextBox();
            this.lblTWAPTickSize = new Label();
            this.lblTWAPAggressionMonitoringInterval = new Label();
            this.cboTWAPRefPriceLevel = new ComboBox();
            this.chkTWAPRandomness = new CheckBox();
            this.txtTWAPRandomness = new TextBox();
            this.txtTWAPTickSize = new TextBox();
            this.lblRefPriceLevel = new Label();
            this.txtTWAPMaxOrderQty = new TextBox();
            this.lblTWAPMaxOrderQty = new Label();
            this.cboTWAPRefPriceType = new ComboBox();
            this.lblTWAPRefPriceType = new Label();
            this.lblTWAPMaxOrdQtyPer = new Label();
            this.gbVWAPNonMandatory = new GroupBox();
            this.lblVWAPMktProtPct = new Label();
            this.txtVWAPMktProtPct = new TextBox();
            this.cboVWAPVolAtExch = new ComboBox();
            this.lblVWAPVolAtExch = new Label();
            this.lblVWAPMaxOrderQty = new Label();
            this.cboVWAPAggressiveness = new ComboBox();
            this.lblVWAPAggressiveness = new Label();
            this.cboVWAPRefPriceLevel = new ComboBox();
            this.lblVWAPRefPriceLevel = new Label();
            this.txtVWAPAggressionMonitoringInterval = new TextBox();
            this.txtVWAPTickSize = new TextBox();
            this.lblVWAPTickSize = new Label();
            this.txtVWAPMaxPerVolume = new TextBox();
            this.cboTargetVWAP = new ComboBox();
            this.chkVWAPQtyRandomness = new CheckBox();
            this.txtVWAPQtyRandomness = new TextBox();
            this.chkVWAPTimeRandomness = new CheckBox();
            this.txtVWAPTimeRandomness = new TextBox();
            this.lblVWAPAggressionMonitoringInterval = new Label();
            this.txtTargetVWAP = new TextBox();
            this.lblTargetVWAP = new Label();
            this.txtVWAPMaxOrderQty = new TextBox();
            this.lblVWAPMaxPerVolume = new Label();
            this.lblTargetVWAPPrice = new Label();
            this.lblVWAPMaxOrdQtyPer = new Label();
            this.txtVWAPMaxOrderQtyPer = new TextBox();
            this.tmr_Unload = new Timer(this.components);
            this.lblErrorMsg = new Label();
            this.btnReject = new Button();
            this.btnAcceptManual = new Button();
            this.btnCreate = new Button();
            this.btnCancel = new Button();
            this.panel1.SuspendLayout();
            this.gbRollOverTime.SuspendLayout();
            this.gbExchangeAll.SuspendLayout();
            this.gbVWAPMandatory.SuspendLayout();
            this.gbPOVMandatory.SuspendLayout();
            this.gbIcebergMandatory.SuspendLayout();
            this.gbTWAPMandatory.SuspendLayout();
            this.gbPOVNonMandatory.SuspendLayout();
            this.gbIcebergNonMandatory.SuspendLayout();
            this.gbTWAPNonMandatory.SuspendLayout();
            this.gbVWAPNonMandatory.SuspendLayout();
            this.SuspendLayout();

            this.lblAlgoOrderCreator.Font = new Font("Verdana", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblAlgoOrderCreator.ImeMode = ImeMode.NoControl;
            this.lblAlgoOrderCreator.Location = new Point(6, 5);
            this.lblAlgoOrderCreator.Name = "lblAlgoOrderCreator";
            this.lblAlgoOrderCreator.Size = new Size(475, 18);
            this.lblAlgoOrderCreator.TabIndex = 176;
            this.lblAlgoOrderCreator.Text = "ALGO NAME";
            this.lblAlgoOrderCreator.TextAlign = ContentAlignment.MiddleCenter;

            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.chkNonMandatory);
            this.panel1.Controls.Add(this.txtSide);
            this.panel1.Controls.Add(this.txtTotalQty);
            this.panel1.Controls.Add(this.txtLimitPrice);
            this.panel1.Controls.Add(this.lblLimitPrice);
            this.panel1.Controls.Add(this.lblTotalQty);
            this.panel1.Controls.Add(this.lblSide);
            this.panel1.Controls.Add(this.txtOMSId);
            this.panel1.Controls.Add(this.txtSymbol);
            this.panel1.Controls.Add(this.txtInst);
            this.panel1.Controls.Add(this.lblInst);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblOMSID);
            this.panel1.Controls.Add(this.cboExchange);
            this.panel1.Controls.Add(this.lblOrderType);
            this.panel1.Controls.Add(this.cboOrderType);
            this.panel1.Controls.Add(this.gbRollOverTime);
            this.panel1.Controls.Add(this.gbExchangeAll);
            this.panel1.Controls.Add(this.gbVWAPMandatory);
            this.panel1.Controls.Add(this.gbPOVMandatory);
            this.panel1.Controls.Add(this.gbIcebergMandatory);
            this.panel1.Controls.Add(this.gbTWAPMandatory);
            this.panel1.Controls.Add(this.gbPOVNonMandatory);
            this.panel1.Controls.Add(this.gbIcebergNonMandatory);
            this.panel1.Controls.Add(this.gbTWAPNonMandatory);
            this.panel1.Controls.Add(this.gbVWAPNonMandatory);
            this.panel1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.panel1.Location = new Point(6, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(473, 410);
            this.panel1.TabIndex = 0;

            this.chkNonMandatory.AutoSize = true;
            this.chkNonMandatory.Location = new Point(5, 387);
            this.chkNonMandatory.Name = "chkNonMandatory";
            this.chkNonMandatory.Size = new Size(147, 17);
            this.chkNonMandatory.TabIndex = 14;
            this.chkNonMandatory.Text = "Show Non Mandatory";
            this.chkNonMandatory.TextAlign = ContentAlignment.MiddleCenter;
            this.chkNonMandatory.UseVisualStyleBackColor = true;
            this.chkNonMandatory.CheckedChanged += new EventHandler(this.chkNonMandatory_CheckedChanged);

            this.txtSide.Enabled = false;
            this.txtSide.Font = new Font("Verdana", 8.25F);
            this.txtSide.Location = new Point(113, 87);
            this.txtSide.MaxLength = 10;
            this.txtSide.Name = "txtSide";
            this.txtSide.Size = new Size(106, 21);
            this.txtSide.TabIndex = 3;
            this.txtSide.TextAlign = HorizontalAlignment.Right;
            this.txtSide.TextChanged += new EventHandler(this.txtSide_TextChanged);
            this.txtSide.Enter += new EventHandler(this.txtSide_Enter);

            this.txtTotalQty.Font = new Font("Verdana", 8.25F);
            this.txtTotalQty.Location = new Point(113, 114);
            this.txtTotalQty.MaxLength = 10;
            this.txtTotalQty.Name = "txtTotalQty";
            this.txtTotalQty.Size = new Size(106, 21);
            this.txtTotalQty.TabIndex = 4;
            this.txtTotalQty.TextAlign = HorizontalAlignment.Right;
            this.txtTotalQty.TextChanged += new EventHandler(this.txtTotalQty_TextChanged);
            this.txtTotalQty.Leave += new EventHandler(this.txtTotalQty_Leave);
            this.txtTotalQty.Enter += new EventHandler(this.txtTotalQty_Enter);

            this.txtLimitPrice.Font = new Font("Verdana", 8.25F);
            this.txtLimitPrice.Location = new Point(113, 195);
            this.txtLimitPrice.MaxLength = 10;
            this.txtLimitPrice.Name = "txtLimitPrice";
            this.txtLimitPrice.Size = new Size(106, 21);
            this.txtLimitPrice.TabIndex = 7;
            this.txtLimitPrice.TextAlign = HorizontalAlignment.Right;
            this.txtLimitPrice.KeyDown += new KeyEventHandler(this.txtLimitPrice_KeyDown);
            this.txtLimitPrice.Enter += new EventHandler(this.txtLimitPrice_Enter);

            this.lblLimitPrice.AutoSize = true;
            this.lblLimitPrice.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblLimitPrice.ImeMode = ImeMode.NoControl;
            this.lblLimitPrice.Location = new Point(9, 198);
            this.lblLimitPrice.Name = "lblLimitPrice";
            this.lblLimitPrice.Size = new Size(77, 13);
            this.lblLimitPrice.TabIndex = 47;
            this.lblLimitPrice.Text = "Limit Price *";

            this.lblTotalQty.AutoSize = true;
            this.lblTotalQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTotalQty.ImeMode = ImeMode.NoControl;
            this.lblTotalQty.Location = new Point(9, 117);
            this.lblTotalQty.Name = "lblTotalQty";
            this.lblTotalQty.Size = new Size(98, 13);
            this.lblTotalQty.TabIndex = 46;
            this.lblTotalQty.Text = "Total Quantity *";

            this.lblSide.AutoSize = true;
            this.lblSide.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSide.ImeMode = ImeMode.NoControl;
            this.lblSide.Location = new Point(9, 90);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new Size(43, 13);
            this.lblSide.TabIndex = 45;
            this.lblSide.Text = "Side *";

            this.txtOMSId.Enabled = false;
            this.txtOMSId.Font = new Font("Verdana", 8.25F);
            this.txtOMSId.Location = new Point(113, 6);
            this.txtOMSId.MaxLength = 10;
            this.txtOMSId.Name = "txtOMSId";
            this.txtOMSId.Size = new Size(106, 21);
            this.txtOMSId.TabIndex = 0;
            this.txtOMSId.TextAlign = HorizontalAlignment.Right;
            this.txtOMSId.Enter += new EventHandler(this.txtOMSId_Enter_1);

            this.txtSymbol.Enabled = false;
            this.txtSymbol.Font = new Font("Verdana", 8.25F);
            this.txtSymbol.Location = new Point(113, 33);
            this.txtSymbol.MaxLength = 10;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new Size(106, 21);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.TextAlign = HorizontalAlignment.Right;
            this.txtSymbol.Enter += new EventHandler(this.txtSymbol_Enter);

            this.txtInst.Enabled = false;
            this.txtInst.Font = new Font("Verdana", 8.25F);
            this.txtInst.Location = new Point(113, 60);
            this.txtInst.MaxLength = 10;
            this.txtInst.Name = "txtInst";
            this.txtInst.Size = new Size(106, 21);
            this.txtInst.TabIndex = 2;
            this.txtInst.TextAlign = HorizontalAlignment.Right;
            this.txtInst.Enter += new EventHandler(this.txtInst_Enter);

            this.lblInst.AutoSize = true;
            this.lblInst.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblInst.ImeMode = ImeMode.NoControl;
            this.lblInst.Location = new Point(9, 63);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new Size(81, 13);
            this.lblInst.TabIndex = 41;
            this.lblInst.Text = "Instrument *";

            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblExchange.ImeMode = ImeMode.NoControl;
            this.lblExchange.Location = new Point(9, 144);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new Size(73, 13);
            this.lblExchange.TabIndex = 35;
            this.lblExchange.Text = "Exchange *";

            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSymbol.ImeMode = ImeMode.NoControl;
            this.lblSymbol.Location = new Point(9, 36);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new Size(61, 13);
            this.lblSymbol.TabIndex = 40;
            this.lblSymbol.Text = "Symbol *";

            this.lblOMSID.AutoSize = true;
            this.lblOMSID.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblOMSID.ImeMode = ImeMode.NoControl;
            this.lblOMSID.Location = new Point(9, 9);
            this.lblOMSID.Name = "lblOMSID";
            this.lblOMSID.Size = new Size(62, 13);
            this.lblOMSID.TabIndex = 39;
            this.lblOMSID.Text = "OMS ID *";

            this.cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExchange.FlatStyle = FlatStyle.System;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new Point(113, 141);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new Size(106, 21);
            this.cboExchange.TabIndex = 5;
            this.cboExchange.SelectedIndexChanged += new EventHandler(this.cboExchange_SelectedIndexChanged);

            this.lblOrderType.AutoSize = true;
            this.lblOrderType.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblOrderType.ImeMode = ImeMode.NoControl;
            this.lblOrderType.Location = new Point(9, 171);
            this.lblOrderType.Name = "lblOrderType";
            this.lblOrderType.Size = new Size(79, 13);
            this.lblOrderType.TabIndex = 27;
            this.lblOrderType.Text = "OrderType *";

            this.cboOrderType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboOrderType.FlatStyle = FlatStyle.System;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new Point(113, 168);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new Size(106, 21);
            this.cboOrderType.TabIndex = 6;
            this.cboOrderType.SelectedIndexChanged += new EventHandler(this.cboOrderType_SelectedIndexChanged);

            this.gbRollOverTime.Controls.Add(this.dtEndTime);
            this.gbRollOverTime.Controls.Add(this.dtStartTime);
            this.gbRollOverTime.Controls.Add(this.chkRollOverTime);
            this.gbRollOverTime.Controls.Add(this.lblROStartTime);
            this.gbRollOverTime.Controls.Add(this.lblROEndTime);
            this.gbRollOverTime.Location = new Point(236, 3);
            this.gbRollOverTime.Name = "gbRollOverTime";
            this.gbRollOverTime.Size = new Size(230, 97);
            this.gbRollOverTime.TabIndex = 13;
            this.gbRollOverTime.TabStop = false;
            this.gbRollOverTime.Text = "+";

            this.dtEndTime.BackColorDisabled = Color.Gainsboro;
            this.dtEndTime.CustomFormat = "HH:mm:ss";
            this.dtEndTime.ForeColorDisabled = SystemColors.ControlText;
            this.dtEndTime.Format = DateTimePickerFormat.Custom;
            this.dtEndTime.Location = new Point(147, 69);
            this.dtEndTime.Name = "dtEndTime";
            this.dtEndTime.ShowUpDown = true;
            this.dtEndTime.Size = new Size(76, 21);
            this.dtEndTime.TabIndex = 2;
            this.dtEndTime.Enter += new EventHandler(this.dtEndTime_Enter);

            this.dtStartTime.BackColorDisabled = Color.Gainsboro;
            this.dtStartTime.CustomFormat = "HH:mm:ss";
            this.dtStartTime.ForeColorDisabled = SystemColors.ControlText;
            this.dtStartTime.Format = DateTimePickerFormat.Custom;
            this.dtStartTime.Location = new Point(148, 42);
            this.dtStartTime.Name = "dtStartTime";
            this.dtStartTime.ShowUpDown = true;
            this.dtStartTime.Size = new Size(76, 21);
            this.dtStartTime.TabIndex = 1;
            this.dtStartTime.ValueChanged += new EventHandler(this.dtStartTime_ValueChanged);
            this.dtStartTime.Enter += new EventHandler(this.dtStartTime_Enter);

            this.chkRollOverTime.AutoSize = true;
            this.chkRollOverTime.Location = new Point(9, 20);
            this.chkRollOverTime.Name = "chkRollOverTime";
            this.chkRollOverTime.Size = new Size(208, 17);
            this.chkRollOverTime.TabIndex = 0;
            this.chkRollOverTime.Text = "Use Current Time as Start Time";
            this.chkRollOverTime.UseVisualStyleBackColor = true;
            this.chkRollOverTime.CheckedChanged += new EventHandler(this.chkRollOverTime_CheckedChanged);

            this.lblROStartTime.AutoSize = true;
            this.lblROStartTime.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblROStartTime.ImeMode = ImeMode.NoControl;
            this.lblROStartTime.Location = new Point(6, 48);
            this.lblROStartTime.Name = "lblROStartTime";
            this.lblROStartTime.Size = new Size(144, 13);
            this.lblROStartTime.TabIndex = 41;
            this.lblROStartTime.Text = "Start Time(HH:MM:SS)*";

            this.lblROEndTime.AutoSize = true;
            this.lblROEndTime.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblROEndTime.ImeMode = ImeMode.NoControl;
            this.lblROEndTime.Location = new Point(6, 75);
            this.lblROEndTime.Name = "lblROEndTime";
            this.lblROEndTime.Size = new Size(137, 13);
            this.lblROEndTime.TabIndex = 40;
            this.lblROEndTime.Text = "End Time(HH:MM:SS)*";

            this.gbExchangeAll.Controls.Add(this.lblBSEQty);
            this.gbExchangeAll.Controls.Add(this.txtBSEQtyPer);
            this.gbExchangeAll.Controls.Add(this.txtBSEQty);
            this.gbExchangeAll.Controls.Add(this.lblNSEQty);
            this.gbExchangeAll.Controls.Add(this.txtNSEQtyPer);
            this.gbExchangeAll.Controls.Add(this.txtNSEQty);
            this.gbExchangeAll.Controls.Add(this.lblExchAllQtyPer);
            this.gbExchangeAll.Location = new Point(5, 307);
            this.gbExchangeAll.Name = "gbExchangeAll";
            this.gbExchangeAll.Size = new Size(223, 77);
            this.gbExchangeAll.TabIndex = 12;
            this.gbExchangeAll.TabStop = false;
            this.gbExchangeAll.Text = "Exchange ALL Qty";
            this.gbExchangeAll.Visible = false;

            this.lblBSEQty.AutoSize = true;
            this.lblBSEQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblBSEQty.ImeMode = ImeMode.NoControl;
            this.lblBSEQty.Location = new Point(6, 52);
            this.lblBSEQty.Name = "lblBSEQty";
            this.lblBSEQty.Size = new Size(82, 13);
            this.lblBSEQty.TabIndex = 74;
            this.lblBSEQty.Text = "BSE Quantity";

            this.txtBSEQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtBSEQtyPer.Location = new Point(188, 49);
            this.txtBSEQtyPer.MaxLength = 10;
            this.txtBSEQtyPer.Name = "txtBSEQtyPer";
            this.txtBSEQtyPer.Size = new Size(28, 21);
            this.txtBSEQtyPer.TabIndex = 3;
            this.txtBSEQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtBSEQtyPer.TextChanged += new EventHandler(this.txtBSEQtyPer_TextChanged);
            this.txtBSEQtyPer.Leave += new EventHandler(this.txtBSEQtyPer_Leave);
            this.txtBSEQtyPer.KeyPress += new KeyPressEventHandler(this.txtBSEQtyPer_KeyPress);
            this.txtBSEQtyPer.Enter += new EventHandler(this.txtBSEQtyPer_Enter);

            this.txtBSEQty.Font = new Font("Verdana", 8.25F);
            this.txtBSEQty.Location = new Point(108, 49);
            this.txtBSEQty.MaxLength = 10;
            this.txtBSEQty.Name = "txtBSEQty";
            this.txtBSEQty.Size = new Size(78, 21);
            this.txtBSEQty.TabIndex = 2;
            this.txtBSEQty.TextAlign = HorizontalAlignment.Right;
            this.txtBSEQty.Leave += new EventHandler(this.txtBSEQty_Leave);
            this.txtBSEQty.Enter += new EventHandler(this.txtBSEQty_Enter);

            this.lblNSEQty.AutoSize = true;
            this.lblNSEQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblNSEQty.ImeMode = ImeMode.NoControl;
            this.lblNSEQty.Location = new Point(6, 25);
            this.lblNSEQty.Name = "lblNSEQty";
            this.lblNSEQty.Size = new Size(82, 13);
            this.lblNSEQty.TabIndex = 71;
            this.lblNSEQty.Text = "NSE Quantity";

            this.txtNSEQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtNSEQtyPer.Location = new Point(188, 22);
            this.txtNSEQtyPer.MaxLength = 10;
            this.txtNSEQtyPer.Name = "txtNSEQtyPer";
            this.txtNSEQtyPer.Size = new Size(28, 21);
            this.txtNSEQtyPer.TabIndex = 1;
            this.txtNSEQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtNSEQtyPer.TextChanged += new EventHandler(this.txtNSEQtyPer_TextChanged);
            this.txtNSEQtyPer.Leave += new EventHandler(this.txtNSEQtyPer_Leave);
            this.txtNSEQtyPer.KeyPress += new KeyPressEventHandler(this.txtNSEQtyPer_KeyPress);
            this.txtNSEQtyPer.Enter += new EventHandler(this.txtNSEQtyPer_Enter);

            this.txtNSEQty.Font = new Font("Verdana", 8.25F);
            this.txtNSEQty.Location = new Point(108, 22);
            this.txtNSEQty.MaxLength = 10;
            this.txtNSEQty.Name = "txtNSEQty";
            this.txtNSEQty.Size = new Size(78, 21);
            this.txtNSEQty.TabIndex = 0;
            this.txtNSEQty.TextAlign = HorizontalAlignment.Right;
            this.txtNSEQty.Leave += new EventHandler(this.txtNSEQty_Leave);
            this.txtNSEQty.Enter += new EventHandler(this.txtNSEQty_Enter);

            this.lblExchAllQtyPer.AutoSize = true;
            this.lblExchAllQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblExchAllQtyPer.ImeMode = ImeMode.NoControl;
            this.lblExchAllQtyPer.Location = new Point(194, 9);
            this.lblExchAllQtyPer.Name = "lblExchAllQtyPer";
            this.lblExchAllQtyPer.Size = new Size(22, 10);
            this.lblExchAllQtyPer.TabIndex = 70;
            this.lblExchAllQtyPer.Text = "(%)";

            this.gbVWAPMandatory.Controls.Add(this.txtVWAPSubSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.txtVWAPSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.lblVWAPSliceInterval);
            this.gbVWAPMandatory.Controls.Add(this.lblVWAPSubSliceInterval);
            this.gbVWAPMandatory.Enabled = false;
            this.gbVWAPMandatory.Location = new Point(5, 223);
            this.gbVWAPMandatory.Name = "gbVWAPMandatory";
            this.gbVWAPMandatory.Size = new Size(223, 77);
            this.gbVWAPMandatory.TabIndex = 11;
            this.gbVWAPMandatory.TabStop = false;
            this.gbVWAPMandatory.Text = "VWAP Mandatory";
            this.gbVWAPMandatory.Visible = false;

            this.txtVWAPSubSliceInterval.Font = new Font("Verdana", 8.25F);
            this.txtVWAPSubSliceInterval.Location = new Point(126, 43);
            this.txtVWAPSubSliceInterval.MaxLength = 10;
            this.txtVWAPSubSliceInterval.Name = "txtVWAPSubSliceInterval";
            this.txtVWAPSubSliceInterval.Size = new Size(89, 21);
            this.txtVWAPSubSliceInterval.TabIndex = 1;
            this.txtVWAPSubSliceInterval.TextAlign = HorizontalAlignment.Right;

            this.txtVWAPSliceInterval.Font = new Font("Verdana", 8.25F);
            this.txtVWAPSliceInterval.Location = new Point(126, 16);
            this.txtVWAPSliceInterval.MaxLength = 10;
            this.txtVWAPSliceInterval.Name = "txtVWAPSliceInterval";
            this.txtVWAPSliceInterval.Size = new Size(89, 21);
            this.txtVWAPSliceInterval.TabIndex = 0;
            this.txtVWAPSliceInterval.TextAlign = HorizontalAlignment.Right;

            this.lblVWAPSliceInterval.AutoSize = true;
            this.lblVWAPSliceInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPSliceInterval.ImeMode = ImeMode.NoControl;
            this.lblVWAPSliceInterval.Location = new Point(5, 20);
            this.lblVWAPSliceInterval.Name = "lblVWAPSliceInterval";
            this.lblVWAPSliceInterval.Size = new Size(102, 13);
            this.lblVWAPSliceInterval.TabIndex = 41;
            this.lblVWAPSliceInterval.Text = "Slice Int. (Min) *";

            this.lblVWAPSubSliceInterval.AutoSize = true;
            this.lblVWAPSubSliceInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPSubSliceInterval.ImeMode = ImeMode.NoControl;
            this.lblVWAPSubSliceInterval.Location = new Point(5, 46);
            this.lblVWAPSubSliceInterval.Name = "lblVWAPSubSliceInterval";
            this.lblVWAPSubSliceInterval.Size = new Size(124, 13);
            this.lblVWAPSubSliceInterval.TabIndex = 40;
            this.lblVWAPSubSliceInterval.Text = "Subslice Int. (Sec) *";

            this.gbPOVMandatory.Controls.Add(this.txtPOVTargetPerVolume);
            this.gbPOVMandatory.Controls.Add(this.lblTWAPBulkTrdQtyToBeExcluded);
            this.gbPOVMandatory.Controls.Add(this.lblPOVTargetPerVolume);
            this.gbPOVMandatory.Controls.Add(this.txtPOVBulkTrdQtyToBeExcluded);
            this.gbPOVMandatory.Enabled = false;
            this.gbPOVMandatory.Location = new Point(5, 223);
            this.gbPOVMandatory.Name = "gbPOVMandatory";
            this.gbPOVMandatory.Size = new Size(223, 80);
            this.gbPOVMandatory.TabIndex = 9;
            this.gbPOVMandatory.TabStop = false;
            this.gbPOVMandatory.Text = "POV Mandatory";

            this.txtPOVTargetPerVolume.Font = new Font("Verdana", 8.25F);
            this.txtPOVTargetPerVolume.Location = new Point(126, 16);
            this.txtPOVTargetPerVolume.MaxLength = 10;
            this.txtPOVTargetPerVolume.Name = "txtPOVTargetPerVolume";
            this.txtPOVTargetPerVolume.Size = new Size(89, 21);
            this.txtPOVTargetPerVolume.TabIndex = 0;
            this.txtPOVTargetPerVolume.TextAlign = HorizontalAlignment.Right;
            this.txtPOVTargetPerVolume.KeyPress += new KeyPressEventHandler(this.txtPOVTargetPerVolume_KeyPress);
            this.txtPOVTargetPerVolume.Enter += new EventHandler(this.txtPOVTargetPerVolume_Enter);

            this.lblTWAPBulkTrdQtyToBeExcluded.Location = new Point(6, 38);
            this.lblTWAPBulkTrdQtyToBeExcluded.Name = "lblTWAPBulkTrdQtyToBeExcluded";
            this.lblTWAPBulkTrdQtyToBeExcluded.Size = new Size(118, 26);
            this.lblTWAPBulkTrdQtyToBeExcluded.TabIndex = 45;
            this.lblTWAPBulkTrdQtyToBeExcluded.Text = "Bulk Trade Qty to be Excluded";

            this.lblPOVTargetPerVolume.AutoSize = true;
            this.lblPOVTargetPerVolume.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVTargetPerVolume.ImeMode = ImeMode.NoControl;
            this.lblPOVTargetPerVolume.Location = new Point(6, 19);
            this.lblPOVTargetPerVolume.Name = "lblPOVTargetPerVolume";
            this.lblPOVTargetPerVolume.Size = new Size(118, 13);
            this.lblPOVTargetPerVolume.TabIndex = 40;
            this.lblPOVTargetPerVolume.Text = "Target % Volume *";

            this.txtPOVBulkTrdQtyToBeExcluded.Font = new Font("Verdana", 8.25F);
            this.txtPOVBulkTrdQtyToBeExcluded.Location = new Point(126, 43);
            this.txtPOVBulkTrdQtyToBeExcluded.MaxLength = 10;
            this.txtPOVBulkTrdQtyToBeExcluded.Name = "txtPOVBulkTrdQtyToBeExcluded";
            this.txtPOVBulkTrdQtyToBeExcluded.Size = new Size(89, 21);
            this.txtPOVBulkTrdQtyToBeExcluded.TabIndex = 1;
            this.txtPOVBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            this.txtPOVBulkTrdQtyToBeExcluded.Enter += new EventHandler(this.txtPOVBulkTrdQtyToBeExcluded_Enter);

            this.gbIcebergMandatory.Controls.Add(this.txtICEBERGBulkTrdQtyToBeExcluded);
            this.gbIcebergMandatory.Controls.Add(this.lblICEBERGBulkTrdQtyToBeExcluded);
            this.gbIcebergMandatory.Controls.Add(this.txtIcebergMaxOrderQtyPer);
            this.gbIcebergMandatory.Controls.Add(this.txtIcebergMaxOrderQty);
            this.gbIcebergMandatory.Controls.Add(this.lblIcebergMaxDisclosedQty);
            this.gbIcebergMandatory.Controls.Add(this.lblIcebergMaxOrdQtyPer);
            this.gbIcebergMandatory.Enabled = false;
            this.gbIcebergMandatory.Location = new Point(5, 223);
            this.gbIcebergMandatory.Name = "gbIcebergMandatory";
            this.gbIcebergMandatory.Size = new Size(223, 80);
            this.gbIcebergMandatory.TabIndex = 8;
            this.gbIcebergMandatory.TabStop = false;
            this.gbIcebergMandatory.Text = "Iceberg Mandatory";

            this.txtICEBERGBulkTrdQtyToBeExcluded.Location = new Point(126, 50);
            this.txtICEBERGBulkTrdQtyToBeExcluded.Name = "txtICEBERGBulkTrdQtyToBeExcluded";
            this.txtICEBERGBulkTrdQtyToBeExcluded.Size = new Size(89, 21);
            this.txtICEBERGBulkTrdQtyToBeExcluded.TabIndex = 2;
            this.txtICEBERGBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            this.txtICEBERGBulkTrdQtyToBeExcluded.Enter += new EventHandler(this.txtICEBERGBulkTrdQtyToBeExcluded_Enter);

            this.lblICEBERGBulkTrdQtyToBeExcluded.Location = new Point(4, 47);
            this.lblICEBERGBulkTrdQtyToBeExcluded.Name = "lblICEBERGBulkTrdQtyToBeExcluded";
            this.lblICEBERGBulkTrdQtyToBeExcluded.Size = new Size(116, 26);
            this.lblICEBERGBulkTrdQtyToBeExcluded.TabIndex = 42;
            this.lblICEBERGBulkTrdQtyToBeExcluded.Text = "Bulk Trade Qty to be Excluded";

            this.txtIcebergMaxOrderQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMaxOrderQtyPer.Location = new Point(188, 23);
            this.txtIcebergMaxOrderQtyPer.MaxLength = 10;
            this.txtIcebergMaxOrderQtyPer.Name = "txtIcebergMaxOrderQtyPer";
            this.txtIcebergMaxOrderQtyPer.Size = new Size(28, 21);
            this.txtIcebergMaxOrderQtyPer.TabIndex = 1;
            this.txtIcebergMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMaxOrderQtyPer.TextChanged += new EventHandler(this.txtIcebergMaxOrderQtyPer_TextChanged);
            this.txtIcebergMaxOrderQtyPer.Leave += new EventHandler(this.txtIcebergMaxOrderQtyPer_Leave);
            this.txtIcebergMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(this.txtIcebergMaxOrderQtyPer_KeyPress);
            this.txtIcebergMaxOrderQtyPer.Enter += new EventHandler(this.txtIcebergMaxOrderQtyPer_Enter);

            this.txtIcebergMaxOrderQty.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMaxOrderQty.Location = new Point(126, 23);
            this.txtIcebergMaxOrderQty.MaxLength = 10;
            this.txtIcebergMaxOrderQty.Name = "txtIcebergMaxOrderQty";
            this.txtIcebergMaxOrderQty.Size = new Size(60, 21);
            this.txtIcebergMaxOrderQty.TabIndex = 0;
            this.txtIcebergMaxOrderQty.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMaxOrderQty.TextChanged += new EventHandler(this.txtIcebergMaxOrderQty_TextChanged);
            this.txtIcebergMaxOrderQty.Leave += new EventHandler(this.txtIcebergMaxOrderQty_Leave);
            this.txtIcebergMaxOrderQty.Enter += new EventHandler(this.txtIcebergMaxOrderQty_Enter);

            this.lblIcebergMaxDisclosedQty.AutoSize = true;
            this.lblIcebergMaxDisclosedQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMaxDisclosedQty.ImeMode = ImeMode.NoControl;
            this.lblIcebergMaxDisclosedQty.Location = new Point(4, 26);
            this.lblIcebergMaxDisclosedQty.Name = "lblIcebergMaxDisclosedQty";
            this.lblIcebergMaxDisclosedQty.Size = new Size(97, 13);
            this.lblIcebergMaxDisclosedQty.TabIndex = 40;
            this.lblIcebergMaxDisclosedQty.Text = "Max Disc. Qty *";

            this.lblIcebergMaxOrdQtyPer.AutoSize = true;
            this.lblIcebergMaxOrdQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMaxOrdQtyPer.ImeMode = ImeMode.NoControl;
            this.lblIcebergMaxOrdQtyPer.Location = new Point(193, 10);
            this.lblIcebergMaxOrdQtyPer.Name = "lblIcebergMaxOrdQtyPer";
            this.lblIcebergMaxOrdQtyPer.Size = new Size(22, 10);
            this.lblIcebergMaxOrdQtyPer.TabIndex = 52;
            this.lblIcebergMaxOrdQtyPer.Text = "(%)";

            this.gbTWAPMandatory.Controls.Add(this.txtTWAPBulkTrdQtyToBeExcluded);
            this.gbTWAPMandatory.Controls.Add(this.lblPOVBulkTrdQtyToBeExcluded);
            this.gbTWAPMandatory.Controls.Add(this.txtTWAPSliceInterval);
            this.gbTWAPMandatory.Controls.Add(this.lblTWAPSliceInterval);
            this.gbTWAPMandatory.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gbTWAPMandatory.Location = new Point(5, 223);
            this.gbTWAPMandatory.Name = "gbTWAPMandatory";
            this.gbTWAPMandatory.Size = new Size(223, 72);
            this.gbTWAPMandatory.TabIndex = 10;
            this.gbTWAPMandatory.TabStop = false;
            this.gbTWAPMandatory.Text = "TWAP Mandatory";

            this.txtTWAPBulkTrdQtyToBeExcluded.Location = new Point(126, 42);
            this.txtTWAPBulkTrdQtyToBeExcluded.Name = "txtTWAPBulkTrdQtyToBeExcluded";
            this.txtTWAPBulkTrdQtyToBeExcluded.Size = new Size(89, 21);
            this.txtTWAPBulkTrdQtyToBeExcluded.TabIndex = 1;
            this.txtTWAPBulkTrdQtyToBeExcluded.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPBulkTrdQtyToBeExcluded.Enter += new EventHandler(this.txtTWAPBulkTrdQtyToBeExcluded_Enter);

            this.lblPOVBulkTrdQtyToBeExcluded.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVBulkTrdQtyToBeExcluded.ImeMode = ImeMode.NoControl;
            this.lblPOVBulkTrdQtyToBeExcluded.Location = new Point(6, 39);
            this.lblPOVBulkTrdQtyToBeExcluded.Name = "lblPOVBulkTrdQtyToBeExcluded";
            this.lblPOVBulkTrdQtyToBeExcluded.Size = new Size(118, 26);
            this.lblPOVBulkTrdQtyToBeExcluded.TabIndex = 41;
            this.lblPOVBulkTrdQtyToBeExcluded.Text = "Bulk Trade Qty to be Excluded";

            this.txtTWAPSliceInterval.Font = new Font("Verdana", 8.25F);
            this.txtTWAPSliceInterval.Location = new Point(126, 15);
            this.txtTWAPSliceInterval.MaxLength = 4;
            this.txtTWAPSliceInterval.Name = "txtTWAPSliceInterval";
            this.txtTWAPSliceInterval.Size = new Size(89, 21);
            this.txtTWAPSliceInterval.TabIndex = 0;
            this.txtTWAPSliceInterval.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPSliceInterval.TextChanged += new EventHandler(this.txtTWAPSliceInterval_TextChanged);
            this.txtTWAPSliceInterval.KeyPress += new KeyPressEventHandler(this.txtTWAPSliceInterval_KeyPress);
            this.txtTWAPSliceInterval.Enter += new EventHandler(this.txtTWAPSliceInterval_Enter);

            this.lblTWAPSliceInterval.AutoSize = true;
            this.lblTWAPSliceInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPSliceInterval.ImeMode = ImeMode.NoControl;
            this.lblTWAPSliceInterval.Location = new Point(6, 19);
            this.lblTWAPSliceInterval.Name = "lblTWAPSliceInterval";
            this.lblTWAPSliceInterval.Size = new Size(104, 13);
            this.lblTWAPSliceInterval.TabIndex = 40;
            this.lblTWAPSliceInterval.Text = "Slice Int. (Sec) *";

            this.gbPOVNonMandatory.Controls.Add(this.lblPOVMktProtPct);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVMktProtPct);
            this.gbPOVNonMandatory.Controls.Add(this.cboPOVVolAtExch);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVVolAtExch);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVMaxOrderQtyPer);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVAggressionMonitoringInterval);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVTickSize);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAggressionMonitoringInterval);
            this.gbPOVNonMandatory.Controls.Add(this.cboPOVRefPriceLevel);
            this.gbPOVNonMandatory.Controls.Add(this.chkPOVRandomness);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVRandomness);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVTickSize);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAgressivenessLevel);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVSliceInterval);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVSliceInterval);
            this.gbPOVNonMandatory.Controls.Add(this.txtPOVMaxOrderQty);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVMaxOrderQty);
            this.gbPOVNonMandatory.Controls.Add(this.cboPOVAggressiveness);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVAggressiveness);
            this.gbPOVNonMandatory.Controls.Add(this.lblPOVMaxOrdQtyPer);
            this.gbPOVNonMandatory.Enabled = false;
            this.gbPOVNonMandatory.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.gbPOVNonMandatory.Location = new Point(236, 106);
            this.gbPOVNonMandatory.Name = "gbPOVNonMandatory";
            this.gbPOVNonMandatory.Size = new Size(230, 298);
            this.gbPOVNonMandatory.TabIndex = 16;
            this.gbPOVNonMandatory.TabStop = false;
            this.gbPOVNonMandatory.Text = "POV NonMandatory";
            this.gbPOVNonMandatory.Visible = false;

            this.lblPOVMktProtPct.AutoSize = true;
            this.lblPOVMktProtPct.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVMktProtPct.ImeMode = ImeMode.NoControl;
            this.lblPOVMktProtPct.Location = new Point(5, 161);
            this.lblPOVMktProtPct.Name = "lblPOVMktProtPct";
            this.lblPOVMktProtPct.Size = new Size(104, 13);
            this.lblPOVMktProtPct.TabIndex = 101;
            this.lblPOVMktProtPct.Text = "Mkt Protection %";

            this.txtPOVMktProtPct.Font = new Font("Verdana", 8.25F);
            this.txtPOVMktProtPct.Location = new Point(126, 158);
            this.txtPOVMktProtPct.MaxLength = 10;
            this.txtPOVMktProtPct.Name = "txtPOVMktProtPct";
            this.txtPOVMktProtPct.Size = new Size(97, 21);
            this.txtPOVMktProtPct.TabIndex = 6;
            this.txtPOVMktProtPct.TextAlign = HorizontalAlignment.Right;
            this.txtPOVMktProtPct.KeyPress += new KeyPressEventHandler(this.txtPOVMktProtPct_KeyPress);
            this.txtPOVMktProtPct.Enter += new EventHandler(this.txtPOVMktProtPct_Enter);

            this.cboPOVVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPOVVolAtExch.FlatStyle = FlatStyle.System;
            this.cboPOVVolAtExch.Font = new Font("Verdana", 8.25F);
            this.cboPOVVolAtExch.FormattingEnabled = true;
            this.cboPOVVolAtExch.Location = new Point(126, 185);
            this.cboPOVVolAtExch.Name = "cboPOVVolAtExch";
            this.cboPOVVolAtExch.Size = new Size(97, 21);
            this.cboPOVVolAtExch.TabIndex = 7;

            this.lblPOVVolAtExch.AutoSize = true;
            this.lblPOVVolAtExch.Font = new Font("Verdana", 8.25F);
            this.lblPOVVolAtExch.ImeMode = ImeMode.NoControl;
            this.lblPOVVolAtExch.Location = new Point(6, 189);
            this.lblPOVVolAtExch.Name = "lblPOVVolAtExch";
            this.lblPOVVolAtExch.Size = new Size(114, 13);
            this.lblPOVVolAtExch.TabIndex = 99;
            this.lblPOVVolAtExch.Text = "Capture Exch. Vol.";

            this.txtPOVMaxOrderQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtPOVMaxOrderQtyPer.Location = new Point(195, 23);
            this.txtPOVMaxOrderQtyPer.MaxLength = 10;
            this.txtPOVMaxOrderQtyPer.Name = "txtPOVMaxOrderQtyPer";
            this.txtPOVMaxOrderQtyPer.Size = new Size(28, 21);
            this.txtPOVMaxOrderQtyPer.TabIndex = 1;
            this.txtPOVMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtPOVMaxOrderQtyPer.TextChanged += new EventHandler(this.txtPOVMaxOrderQtyPer_TextChanged);
            this.txtPOVMaxOrderQtyPer.Leave += new EventHandler(this.txtPOVMaxOrderQtyPer_Leave);
            this.txtPOVMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(this.txtPOVMaxOrderQtyPer_KeyPress);
            this.txtPOVMaxOrderQtyPer.Enter += new EventHandler(this.txtPOVMaxOrderQtyPer_Enter);

            this.txtPOVAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F);
            this.txtPOVAggressionMonitoringInterval.Location = new Point(126, 131);
            this.txtPOVAggressionMonitoringInterval.MaxLength = 4;
            this.txtPOVAggressionMonitoringInterval.Name = "txtPOVAggressionMonitoringInterval";
            this.txtPOVAggressionMonitoringInterval.Size = new Size(97, 21);
            this.txtPOVAggressionMonitoringInterval.TabIndex = 5;
            this.txtPOVAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            this.txtPOVAggressionMonitoringInterval.TextChanged += new EventHandler(this.txtPOVAggressionMonitoringInterval_TextChanged);
            this.txtPOVAggressionMonitoringInterval.Enter += new EventHandler(this.txtPOVAggressionMonitoringInterval_Enter);

            this.lblPOVTickSize.AutoSize = true;
            this.lblPOVTickSize.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVTickSize.ImeMode = ImeMode.NoControl;
            this.lblPOVTickSize.Location = new Point(7, 215);
            this.lblPOVTickSize.Name = "lblPOVTickSize";
            this.lblPOVTickSize.Size = new Size(58, 13);
            this.lblPOVTickSize.TabIndex = 50;
            this.lblPOVTickSize.Text = "Tick Size";

            this.lblPOVAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            this.lblPOVAggressionMonitoringInterval.Location = new Point(6, 129);
            this.lblPOVAggressionMonitoringInterval.Name = "lblPOVAggressionMonitoringInterval";
            this.lblPOVAggressionMonitoringInterval.Size = new Size(125, 26);
            this.lblPOVAggressionMonitoringInterval.TabIndex = 47;
            this.lblPOVAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec)";

            this.cboPOVRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPOVRefPriceLevel.FlatStyle = FlatStyle.System;
            this.cboPOVRefPriceLevel.FormattingEnabled = true;
            this.cboPOVRefPriceLevel.Location = new Point(126, 104);
            this.cboPOVRefPriceLevel.Name = "cboPOVRefPriceLevel";
            this.cboPOVRefPriceLevel.Size = new Size(97, 21);
            this.cboPOVRefPriceLevel.TabIndex = 4;

            this.chkPOVRandomness.AutoSize = true;
            this.chkPOVRandomness.Location = new Point(10, 241);
            this.chkPOVRandomness.Name = "chkPOVRandomness";
            this.chkPOVRandomness.Size = new Size(134, 17);
            this.chkPOVRandomness.TabIndex = 9;
            this.chkPOVRandomness.Text = "Randomness (Sec)";
            this.chkPOVRandomness.UseVisualStyleBackColor = true;
            this.chkPOVRandomness.CheckedChanged += new EventHandler(this.chkPOVRandomness_CheckedChanged);

            this.txtPOVRandomness.Font = new Font("Verdana", 8.25F);
            this.txtPOVRandomness.Location = new Point(149, 239);
            this.txtPOVRandomness.MaxLength = 4;
            this.txtPOVRandomness.Name = "txtPOVRandomness";
            this.txtPOVRandomness.Size = new Size(75, 21);
            this.txtPOVRandomness.TabIndex = 10;
            this.txtPOVRandomness.TextAlign = HorizontalAlignment.Right;
            this.txtPOVRandomness.Visible = false;
            this.txtPOVRandomness.TextChanged += new EventHandler(this.txtPOVRandomness_TextChanged);
            this.txtPOVRandomness.Enter += new EventHandler(this.txtPOVRandomness_Enter);

            this.txtPOVTickSize.Font = new Font("Verdana", 8.25F);
            this.txtPOVTickSize.Location = new Point(127, 212);
            this.txtPOVTickSize.MaxLength = 10;
            this.txtPOVTickSize.Name = "txtPOVTickSize";
            this.txtPOVTickSize.Size = new Size(97, 21);
            this.txtPOVTickSize.TabIndex = 8;
            this.txtPOVTickSize.TextAlign = HorizontalAlignment.Right;
            this.txtPOVTickSize.KeyDown += new KeyEventHandler(this.txtPOVTickSize_KeyDown);
            this.txtPOVTickSize.KeyPress += new KeyPressEventHandler(this.txtPOVTickSize_KeyPress);
            this.txtPOVTickSize.Enter += new EventHandler(this.txtPOVTickSize_Enter);

            this.lblPOVAgressivenessLevel.AutoSize = true;
            this.lblPOVAgressivenessLevel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVAgressivenessLevel.ImeMode = ImeMode.NoControl;
            this.lblPOVAgressivenessLevel.Location = new Point(6, 107);
            this.lblPOVAgressivenessLevel.Name = "lblPOVAgressivenessLevel";
            this.lblPOVAgressivenessLevel.Size = new Size(92, 13);
            this.lblPOVAgressivenessLevel.TabIndex = 39;
            this.lblPOVAgressivenessLevel.Text = "Ref Price Level";

            this.txtPOVSliceInterval.Font = new Font("Verdana", 8.25F);
            this.txtPOVSliceInterval.Location = new Point(126, 51);
            this.txtPOVSliceInterval.MaxLength = 4;
            this.txtPOVSliceInterval.Name = "txtPOVSliceInterval";
            this.txtPOVSliceInterval.Size = new Size(97, 21);
            this.txtPOVSliceInterval.TabIndex = 2;
            this.txtPOVSliceInterval.TextAlign = HorizontalAlignment.Right;
            this.txtPOVSliceInterval.TextChanged += new EventHandler(this.txtPOVSliceInterval_TextChanged);
            this.txtPOVSliceInterval.Enter += new EventHandler(this.txtPOVSliceInterval_Enter);

            this.lblPOVSliceInterval.AutoSize = true;
            this.lblPOVSliceInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVSliceInterval.ImeMode = ImeMode.NoControl;
            this.lblPOVSliceInterval.Location = new Point(6, 54);
            this.lblPOVSliceInterval.Name = "lblPOVSliceInterval";
            this.lblPOVSliceInterval.Size = new Size(126, 13);
            this.lblPOVSliceInterval.TabIndex = 37;
            this.lblPOVSliceInterval.Text = "Slice Interval (Sec)  ";

            this.txtPOVMaxOrderQty.Font = new Font("Verdana", 8.25F);
            this.txtPOVMaxOrderQty.Location = new Point(126, 23);
            this.txtPOVMaxOrderQty.MaxLength = 10;
            this.txtPOVMaxOrderQty.Name = "txtPOVMaxOrderQty";
            this.txtPOVMaxOrderQty.Size = new Size(68, 21);
            this.txtPOVMaxOrderQty.TabIndex = 0;
            this.txtPOVMaxOrderQty.TextAlign = HorizontalAlignment.Right;
            this.txtPOVMaxOrderQty.TextChanged += new EventHandler(this.txtPOVMaxOrderQty_TextChanged);
            this.txtPOVMaxOrderQty.Leave += new EventHandler(this.txtPOVMaxOrderQty_Leave);
            this.txtPOVMaxOrderQty.Enter += new EventHandler(this.txtPOVMaxOrderQty_Enter);

            this.lblPOVMaxOrderQty.AutoSize = true;
            this.lblPOVMaxOrderQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVMaxOrderQty.ImeMode = ImeMode.NoControl;
            this.lblPOVMaxOrderQty.Location = new Point(6, 26);
            this.lblPOVMaxOrderQty.Name = "lblPOVMaxOrderQty";
            this.lblPOVMaxOrderQty.Size = new Size(91, 13);
            this.lblPOVMaxOrderQty.TabIndex = 31;
            this.lblPOVMaxOrderQty.Text = "Max Order Qty";

            this.cboPOVAggressiveness.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboPOVAggressiveness.FlatStyle = FlatStyle.System;
            this.cboPOVAggressiveness.FormattingEnabled = true;
            this.cboPOVAggressiveness.Location = new Point(126, 77);
            this.cboPOVAggressiveness.Name = "cboPOVAggressiveness";
            this.cboPOVAggressiveness.Size = new Size(97, 21);
            this.cboPOVAggressiveness.TabIndex = 3;

            this.lblPOVAggressiveness.AutoSize = true;
            this.lblPOVAggressiveness.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVAggressiveness.ImeMode = ImeMode.NoControl;
            this.lblPOVAggressiveness.Location = new Point(6, 80);
            this.lblPOVAggressiveness.Name = "lblPOVAggressiveness";
            this.lblPOVAggressiveness.Size = new Size(70, 13);
            this.lblPOVAggressiveness.TabIndex = 29;
            this.lblPOVAggressiveness.Text = "Aggression";

            this.lblPOVMaxOrdQtyPer.AutoSize = true;
            this.lblPOVMaxOrdQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPOVMaxOrdQtyPer.ImeMode = ImeMode.NoControl;
            this.lblPOVMaxOrdQtyPer.Location = new Point(199, 10);
            this.lblPOVMaxOrdQtyPer.Name = "lblPOVMaxOrdQtyPer";
            this.lblPOVMaxOrdQtyPer.Size = new Size(22, 10);
            this.lblPOVMaxOrdQtyPer.TabIndex = 51;
            this.lblPOVMaxOrdQtyPer.Text = "(%)";

            this.gbIcebergNonMandatory.Controls.Add(this.cboIcebergVolAtExch);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergVolAtExch);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMktProtPct);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMktProtPct);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMinDisclosedQtyPer);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMaxPerVolume);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMaxPerVolume);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergTickSize);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergAggressionMonitoringInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.cboIcebergRefPriceLevel);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergTicksize);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergAggressionMonitoringInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergRefPriceLevel);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergSliceInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergSliceInterval);
            this.gbIcebergNonMandatory.Controls.Add(this.txtIcebergMinDisclosedQty);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMinDisclosedQty);
            this.gbIcebergNonMandatory.Controls.Add(this.cboIcebergRefPriceType);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergRefPriceType);
            this.gbIcebergNonMandatory.Controls.Add(this.lblIcebergMinOrdQtyPer);
            this.gbIcebergNonMandatory.Controls.Add(this.chkIcebergRandomnessFlag);
            this.gbIcebergNonMandatory.Enabled = false;
            this.gbIcebergNonMandatory.Location = new Point(236, 106);
            this.gbIcebergNonMandatory.Name = "gbIcebergNonMandatory";
            this.gbIcebergNonMandatory.Size = new Size(230, 297);
            this.gbIcebergNonMandatory.TabIndex = 15;
            this.gbIcebergNonMandatory.TabStop = false;
            this.gbIcebergNonMandatory.Text = "Iceberg Non-Mandatory";
            this.gbIcebergNonMandatory.Visible = false;

            this.cboIcebergVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIcebergVolAtExch.FlatStyle = FlatStyle.System;
            this.cboIcebergVolAtExch.Font = new Font("Verdana", 8.25F);
            this.cboIcebergVolAtExch.FormattingEnabled = true;
            this.cboIcebergVolAtExch.Location = new Point(126, 214);
            this.cboIcebergVolAtExch.Name = "cboIcebergVolAtExch";
            this.cboIcebergVolAtExch.Size = new Size(97, 21);
            this.cboIcebergVolAtExch.TabIndex = 8;

            this.lblIcebergVolAtExch.AutoSize = true;
            this.lblIcebergVolAtExch.Font = new Font("Verdana", 8.25F);
            this.lblIcebergVolAtExch.ImeMode = ImeMode.NoControl;
            this.lblIcebergVolAtExch.Location = new Point(5, 218);
            this.lblIcebergVolAtExch.Name = "lblIcebergVolAtExch";
            this.lblIcebergVolAtExch.Size = new Size(114, 13);
            this.lblIcebergVolAtExch.TabIndex = 99;
            this.lblIcebergVolAtExch.Text = "Capture Exch. Vol.";

            this.lblIcebergMktProtPct.AutoSize = true;
            this.lblIcebergMktProtPct.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMktProtPct.ImeMode = ImeMode.NoControl;
            this.lblIcebergMktProtPct.Location = new Point(5, 190);
            this.lblIcebergMktProtPct.Name = "lblIcebergMktProtPct";
            this.lblIcebergMktProtPct.Size = new Size(104, 13);
            this.lblIcebergMktProtPct.TabIndex = 63;
            this.lblIcebergMktProtPct.Text = "Mkt Protection %";

            this.txtIcebergMktProtPct.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMktProtPct.Location = new Point(126, 187);
            this.txtIcebergMktProtPct.MaxLength = 10;
            this.txtIcebergMktProtPct.Name = "txtIcebergMktProtPct";
            this.txtIcebergMktProtPct.Size = new Size(97, 21);
            this.txtIcebergMktProtPct.TabIndex = 7;
            this.txtIcebergMktProtPct.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMktProtPct.KeyPress += new KeyPressEventHandler(this.txtIcebergMktProtPct_KeyPress);
            this.txtIcebergMktProtPct.Enter += new EventHandler(this.txtIcebergMktProtPct_Enter);

            this.txtIcebergMinDisclosedQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMinDisclosedQtyPer.Location = new Point(194, 26);
            this.txtIcebergMinDisclosedQtyPer.MaxLength = 10;
            this.txtIcebergMinDisclosedQtyPer.Name = "txtIcebergMinDisclosedQtyPer";
            this.txtIcebergMinDisclosedQtyPer.Size = new Size(28, 21);
            this.txtIcebergMinDisclosedQtyPer.TabIndex = 1;
            this.txtIcebergMinDisclosedQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMinDisclosedQtyPer.TextChanged += new EventHandler(this.txtIcebergMinDisclosedQtyPer_TextChanged);
            this.txtIcebergMinDisclosedQtyPer.Leave += new EventHandler(this.txtIcebergMinDisclosedQtyPer_Leave);
            this.txtIcebergMinDisclosedQtyPer.KeyPress += new KeyPressEventHandler(this.txtIcebergMinDisclosedQtyPer_KeyPress);

            this.lblIcebergMaxPerVolume.AutoSize = true;
            this.lblIcebergMaxPerVolume.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMaxPerVolume.ImeMode = ImeMode.NoControl;
            this.lblIcebergMaxPerVolume.Location = new Point(5, 136);
            this.lblIcebergMaxPerVolume.Name = "lblIcebergMaxPerVolume";
            this.lblIcebergMaxPerVolume.Size = new Size(93, 13);
            this.lblIcebergMaxPerVolume.TabIndex = 61;
            this.lblIcebergMaxPerVolume.Text = "Max % Volume";

            this.txtIcebergMaxPerVolume.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMaxPerVolume.Location = new Point(126, 133);
            this.txtIcebergMaxPerVolume.MaxLength = 10;
            this.txtIcebergMaxPerVolume.Name = "txtIcebergMaxPerVolume";
            this.txtIcebergMaxPerVolume.Size = new Size(97, 21);
            this.txtIcebergMaxPerVolume.TabIndex = 5;
            this.txtIcebergMaxPerVolume.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMaxPerVolume.KeyPress += new KeyPressEventHandler(this.txtIcebergMaxPerVolume_KeyPress);
            this.txtIcebergMaxPerVolume.Enter += new EventHandler(this.txtIcebergMaxPerVolume_Enter);

            this.lblIcebergTickSize.AutoSize = true;
            this.lblIcebergTickSize.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergTickSize.ImeMode = ImeMode.NoControl;
            this.lblIcebergTickSize.Location = new Point(5, 241);
            this.lblIcebergTickSize.Name = "lblIcebergTickSize";
            this.lblIcebergTickSize.Size = new Size(58, 13);
            this.lblIcebergTickSize.TabIndex = 50;
            this.lblIcebergTickSize.Text = "Tick Size";

            this.lblIcebergAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            this.lblIcebergAggressionMonitoringInterval.Location = new Point(5, 157);
            this.lblIcebergAggressionMonitoringInterval.Name = "lblIcebergAggressionMonitoringInterval";
            this.lblIcebergAggressionMonitoringInterval.Size = new Size(116, 26);
            this.lblIcebergAggressionMonitoringInterval.TabIndex = 47;
            this.lblIcebergAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec)";

            this.cboIcebergRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIcebergRefPriceLevel.FlatStyle = FlatStyle.System;
            this.cboIcebergRefPriceLevel.FormattingEnabled = true;
            this.cboIcebergRefPriceLevel.Location = new Point(126, 106);
            this.cboIcebergRefPriceLevel.Name = "cboIcebergRefPriceLevel";
            this.cboIcebergRefPriceLevel.Size = new Size(97, 21);
            this.cboIcebergRefPriceLevel.TabIndex = 4;

            this.txtIcebergTicksize.Font = new Font("Verdana", 8.25F);
            this.txtIcebergTicksize.Location = new Point(126, 241);
            this.txtIcebergTicksize.MaxLength = 10;
            this.txtIcebergTicksize.Name = "txtIcebergTicksize";
            this.txtIcebergTicksize.Size = new Size(97, 21);
            this.txtIcebergTicksize.TabIndex = 9;
            this.txtIcebergTicksize.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergTicksize.KeyDown += new KeyEventHandler(this.txtIcebergTicksize_KeyDown);
            this.txtIcebergTicksize.KeyPress += new KeyPressEventHandler(this.txtIcebergTicksize_KeyPress);
            this.txtIcebergTicksize.Enter += new EventHandler(this.txtIcebergTicksize_Enter);

            this.txtIcebergAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F);
            this.txtIcebergAggressionMonitoringInterval.Location = new Point(126, 160);
            this.txtIcebergAggressionMonitoringInterval.MaxLength = 4;
            this.txtIcebergAggressionMonitoringInterval.Name = "txtIcebergAggressionMonitoringInterval";
            this.txtIcebergAggressionMonitoringInterval.Size = new Size(97, 21);
            this.txtIcebergAggressionMonitoringInterval.TabIndex = 6;
            this.txtIcebergAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergAggressionMonitoringInterval.Enter += new EventHandler(this.txtIcebergAggressionMonitoringInterval_Enter);

            this.lblIcebergRefPriceLevel.AutoSize = true;
            this.lblIcebergRefPriceLevel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergRefPriceLevel.ImeMode = ImeMode.NoControl;
            this.lblIcebergRefPriceLevel.Location = new Point(5, 109);
            this.lblIcebergRefPriceLevel.Name = "lblIcebergRefPriceLevel";
            this.lblIcebergRefPriceLevel.Size = new Size(92, 13);
            this.lblIcebergRefPriceLevel.TabIndex = 39;
            this.lblIcebergRefPriceLevel.Text = "Ref Price Level";

            this.txtIcebergSliceInterval.Font = new Font("Verdana", 8.25F);
            this.txtIcebergSliceInterval.Location = new Point(126, 52);
            this.txtIcebergSliceInterval.MaxLength = 4;
            this.txtIcebergSliceInterval.Name = "txtIcebergSliceInterval";
            this.txtIcebergSliceInterval.Size = new Size(97, 21);
            this.txtIcebergSliceInterval.TabIndex = 2;
            this.txtIcebergSliceInterval.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergSliceInterval.Enter += new EventHandler(this.txtIcebergSliceInterval_Enter);

            this.lblIcebergSliceInterval.AutoSize = true;
            this.lblIcebergSliceInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergSliceInterval.ImeMode = ImeMode.NoControl;
            this.lblIcebergSliceInterval.Location = new Point(5, 56);
            this.lblIcebergSliceInterval.Name = "lblIcebergSliceInterval";
            this.lblIcebergSliceInterval.Size = new Size(126, 13);
            this.lblIcebergSliceInterval.TabIndex = 37;
            this.lblIcebergSliceInterval.Text = "Slice Interval (Sec)  ";

            this.txtIcebergMinDisclosedQty.Font = new Font("Verdana", 8.25F);
            this.txtIcebergMinDisclosedQty.Location = new Point(127, 26);
            this.txtIcebergMinDisclosedQty.MaxLength = 10;
            this.txtIcebergMinDisclosedQty.Name = "txtIcebergMinDisclosedQty";
            this.txtIcebergMinDisclosedQty.Size = new Size(66, 21);
            this.txtIcebergMinDisclosedQty.TabIndex = 0;
            this.txtIcebergMinDisclosedQty.TextAlign = HorizontalAlignment.Right;
            this.txtIcebergMinDisclosedQty.TextChanged += new EventHandler(this.txtIcebergMinDisclosedQty_TextChanged);
            this.txtIcebergMinDisclosedQty.Leave += new EventHandler(this.txtIcebergMinDisclosedQty_Leave);
            this.txtIcebergMinDisclosedQty.Enter += new EventHandler(this.txtIcebergMinDisclosedQty_Enter);

            this.lblIcebergMinDisclosedQty.AutoSize = true;
            this.lblIcebergMinDisclosedQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMinDisclosedQty.ImeMode = ImeMode.NoControl;
            this.lblIcebergMinDisclosedQty.Location = new Point(5, 29);
            this.lblIcebergMinDisclosedQty.Name = "lblIcebergMinDisclosedQty";
            this.lblIcebergMinDisclosedQty.Size = new Size(108, 13);
            this.lblIcebergMinDisclosedQty.TabIndex = 31;
            this.lblIcebergMinDisclosedQty.Text = "Min Disclosed Qty";

            this.cboIcebergRefPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboIcebergRefPriceType.FlatStyle = FlatStyle.System;
            this.cboIcebergRefPriceType.FormattingEnabled = true;
            this.cboIcebergRefPriceType.Location = new Point(126, 79);
            this.cboIcebergRefPriceType.Name = "cboIcebergRefPriceType";
            this.cboIcebergRefPriceType.Size = new Size(97, 21);
            this.cboIcebergRefPriceType.TabIndex = 3;

            this.lblIcebergRefPriceType.AutoSize = true;
            this.lblIcebergRefPriceType.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergRefPriceType.ImeMode = ImeMode.NoControl;
            this.lblIcebergRefPriceType.Location = new Point(5, 79);
            this.lblIcebergRefPriceType.Name = "lblIcebergRefPriceType";
            this.lblIcebergRefPriceType.Size = new Size(70, 13);
            this.lblIcebergRefPriceType.TabIndex = 29;
            this.lblIcebergRefPriceType.Text = "Aggression";

            this.lblIcebergMinOrdQtyPer.AutoSize = true;
            this.lblIcebergMinOrdQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblIcebergMinOrdQtyPer.ImeMode = ImeMode.NoControl;
            this.lblIcebergMinOrdQtyPer.Location = new Point(200, 13);
            this.lblIcebergMinOrdQtyPer.Name = "lblIcebergMinOrdQtyPer";
            this.lblIcebergMinOrdQtyPer.Size = new Size(22, 10);
            this.lblIcebergMinOrdQtyPer.TabIndex = 51;
            this.lblIcebergMinOrdQtyPer.Text = "(%)";

            this.chkIcebergRandomnessFlag.AutoSize = true;
            this.chkIcebergRandomnessFlag.Location = new Point(8, 270);
            this.chkIcebergRandomnessFlag.Name = "chkIcebergRandomnessFlag";
            this.chkIcebergRandomnessFlag.Size = new Size(123, 17);
            this.chkIcebergRandomnessFlag.TabIndex = 10;
            this.chkIcebergRandomnessFlag.Text = "Qty Randomness";
            this.chkIcebergRandomnessFlag.UseVisualStyleBackColor = true;

            this.gbTWAPNonMandatory.Controls.Add(this.cboTWAPVolAtExch);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPVolAtExch);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMktProtPct);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMktProtPct);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMaxOrderQtyPer);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMaxPerVolume);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMaxPerVolume);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPAggressionMonitoringInterval);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPTickSize);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPAggressionMonitoringInterval);
            this.gbTWAPNonMandatory.Controls.Add(this.cboTWAPRefPriceLevel);
            this.gbTWAPNonMandatory.Controls.Add(this.chkTWAPRandomness);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPRandomness);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPTickSize);
            this.gbTWAPNonMandatory.Controls.Add(this.lblRefPriceLevel);
            this.gbTWAPNonMandatory.Controls.Add(this.txtTWAPMaxOrderQty);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMaxOrderQty);
            this.gbTWAPNonMandatory.Controls.Add(this.cboTWAPRefPriceType);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPRefPriceType);
            this.gbTWAPNonMandatory.Controls.Add(this.lblTWAPMaxOrdQtyPer);
            this.gbTWAPNonMandatory.Location = new Point(237, 106);
            this.gbTWAPNonMandatory.Name = "gbTWAPNonMandatory";
            this.gbTWAPNonMandatory.Size = new Size(230, 298);
            this.gbTWAPNonMandatory.TabIndex = 17;
            this.gbTWAPNonMandatory.TabStop = false;
            this.gbTWAPNonMandatory.Text = "TWAP Non-Mandatory";
            this.gbTWAPNonMandatory.Visible = false;

            this.cboTWAPVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTWAPVolAtExch.FlatStyle = FlatStyle.System;
            this.cboTWAPVolAtExch.Font = new Font("Verdana", 8.25F);
            this.cboTWAPVolAtExch.FormattingEnabled = true;
            this.cboTWAPVolAtExch.Location = new Point(126, 195);
            this.cboTWAPVolAtExch.Name = "cboTWAPVolAtExch";
            this.cboTWAPVolAtExch.Size = new Size(97, 21);
            this.cboTWAPVolAtExch.TabIndex = 7;

            this.lblTWAPVolAtExch.AutoSize = true;
            this.lblTWAPVolAtExch.Font = new Font("Verdana", 8.25F);
            this.lblTWAPVolAtExch.ImeMode = ImeMode.NoControl;
            this.lblTWAPVolAtExch.Location = new Point(5, 199);
            this.lblTWAPVolAtExch.Name = "lblTWAPVolAtExch";
            this.lblTWAPVolAtExch.Size = new Size(114, 13);
            this.lblTWAPVolAtExch.TabIndex = 99;
            this.lblTWAPVolAtExch.Text = "Capture Exch. Vol.";

            this.lblTWAPMktProtPct.AutoSize = true;
            this.lblTWAPMktProtPct.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPMktProtPct.ImeMode = ImeMode.NoControl;
            this.lblTWAPMktProtPct.Location = new Point(5, 171);
            this.lblTWAPMktProtPct.Name = "lblTWAPMktProtPct";
            this.lblTWAPMktProtPct.Size = new Size(104, 13);
            this.lblTWAPMktProtPct.TabIndex = 65;
            this.lblTWAPMktProtPct.Text = "Mkt Protection %";

            this.txtTWAPMktProtPct.Font = new Font("Verdana", 8.25F);
            this.txtTWAPMktProtPct.Location = new Point(126, 168);
            this.txtTWAPMktProtPct.MaxLength = 10;
            this.txtTWAPMktProtPct.Name = "txtTWAPMktProtPct";
            this.txtTWAPMktProtPct.Size = new Size(97, 21);
            this.txtTWAPMktProtPct.TabIndex = 6;
            this.txtTWAPMktProtPct.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPMktProtPct.KeyPress += new KeyPressEventHandler(this.txtTWAPMktProtPct_KeyPress);
            this.txtTWAPMktProtPct.Enter += new EventHandler(this.txtTWAPMktProtPct_Enter);

            this.txtTWAPMaxOrderQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtTWAPMaxOrderQtyPer.Location = new Point(194, 114);
            this.txtTWAPMaxOrderQtyPer.MaxLength = 10;
            this.txtTWAPMaxOrderQtyPer.Name = "txtTWAPMaxOrderQtyPer";
            this.txtTWAPMaxOrderQtyPer.Size = new Size(28, 21);
            this.txtTWAPMaxOrderQtyPer.TabIndex = 4;
            this.txtTWAPMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPMaxOrderQtyPer.TextChanged += new EventHandler(this.txtTWAPMaxOrderQtyPer_TextChanged);
            this.txtTWAPMaxOrderQtyPer.Leave += new EventHandler(this.txtTWAPMaxOrderQtyPer_Leave);
            this.txtTWAPMaxOrderQtyPer.KeyPress += new KeyPressEventHandler(this.txtTWAPMaxOrderQtyPer_KeyPress);
            this.txtTWAPMaxOrderQtyPer.Enter += new EventHandler(this.txtTWAPMaxOrderQtyPer_Enter);

            this.txtTWAPMaxPerVolume.Font = new Font("Verdana", 8.25F);
            this.txtTWAPMaxPerVolume.Location = new Point(126, 74);
            this.txtTWAPMaxPerVolume.MaxLength = 10;
            this.txtTWAPMaxPerVolume.Name = "txtTWAPMaxPerVolume";
            this.txtTWAPMaxPerVolume.Size = new Size(97, 21);
            this.txtTWAPMaxPerVolume.TabIndex = 2;
            this.txtTWAPMaxPerVolume.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPMaxPerVolume.Leave += new EventHandler(this.txtTWAPMaxPerVolume_Leave);
            this.txtTWAPMaxPerVolume.KeyPress += new KeyPressEventHandler(this.txtTWAPMaxPerVolume_KeyPress);
            this.txtTWAPMaxPerVolume.Enter += new EventHandler(this.txtTWAPMaxPerVolume_Enter);

            this.lblTWAPMaxPerVolume.AutoSize = true;
            this.lblTWAPMaxPerVolume.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPMaxPerVolume.ImeMode = ImeMode.NoControl;
            this.lblTWAPMaxPerVolume.Location = new Point(5, 77);
            this.lblTWAPMaxPerVolume.Name = "lblTWAPMaxPerVolume";
            this.lblTWAPMaxPerVolume.Size = new Size(93, 13);
            this.lblTWAPMaxPerVolume.TabIndex = 60;
            this.lblTWAPMaxPerVolume.Text = "Max % Volume";

            this.txtTWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F);
            this.txtTWAPAggressionMonitoringInterval.Location = new Point(126, 141);
            this.txtTWAPAggressionMonitoringInterval.MaxLength = 4;
            this.txtTWAPAggressionMonitoringInterval.Name = "txtTWAPAggressionMonitoringInterval";
            this.txtTWAPAggressionMonitoringInterval.Size = new Size(97, 21);
            this.txtTWAPAggressionMonitoringInterval.TabIndex = 5;
            this.txtTWAPAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPAggressionMonitoringInterval.TextChanged += new EventHandler(this.txtTWAPAggressionMonitoringInterval_TextChanged);
            this.txtTWAPAggressionMonitoringInterval.KeyPress += new KeyPressEventHandler(this.txtTWAPAggressionMonitoringInterval_KeyPress);
            this.txtTWAPAggressionMonitoringInterval.Enter += new EventHandler(this.txtTWAPAggressionMonitoringInterval_Enter);

            this.lblTWAPTickSize.AutoSize = true;
            this.lblTWAPTickSize.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPTickSize.ImeMode = ImeMode.NoControl;
            this.lblTWAPTickSize.Location = new Point(5, 225);
            this.lblTWAPTickSize.Name = "lblTWAPTickSize";
            this.lblTWAPTickSize.Size = new Size(58, 13);
            this.lblTWAPTickSize.TabIndex = 50;
            this.lblTWAPTickSize.Text = "Tick Size";

            this.lblTWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            this.lblTWAPAggressionMonitoringInterval.Location = new Point(5, 138);
            this.lblTWAPAggressionMonitoringInterval.Name = "lblTWAPAggressionMonitoringInterval";
            this.lblTWAPAggressionMonitoringInterval.Size = new Size(136, 26);
            this.lblTWAPAggressionMonitoringInterval.TabIndex = 47;
            this.lblTWAPAggressionMonitoringInterval.Text = "Auto Agression Monitoring Int. (sec)";

            this.cboTWAPRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTWAPRefPriceLevel.FlatStyle = FlatStyle.System;
            this.cboTWAPRefPriceLevel.FormattingEnabled = true;
            this.cboTWAPRefPriceLevel.Location = new Point(126, 47);
            this.cboTWAPRefPriceLevel.Name = "cboTWAPRefPriceLevel";
            this.cboTWAPRefPriceLevel.Size = new Size(97, 21);
            this.cboTWAPRefPriceLevel.TabIndex = 1;

            this.chkTWAPRandomness.AutoSize = true;
            this.chkTWAPRandomness.Location = new Point(9, 251);
            this.chkTWAPRandomness.Name = "chkTWAPRandomness";
            this.chkTWAPRandomness.Size = new Size(134, 17);
            this.chkTWAPRandomness.TabIndex = 9;
            this.chkTWAPRandomness.Text = "Randomness (Sec)";
            this.chkTWAPRandomness.UseVisualStyleBackColor = true;
            this.chkTWAPRandomness.CheckedChanged += new EventHandler(this.chkTWAPRandomness_CheckedChanged);

            this.txtTWAPRandomness.BackColor = SystemColors.Window;
            this.txtTWAPRandomness.Font = new Font("Verdana", 8.25F);
            this.txtTWAPRandomness.Location = new Point(148, 249);
            this.txtTWAPRandomness.MaxLength = 4;
            this.txtTWAPRandomness.Name = "txtTWAPRandomness";
            this.txtTWAPRandomness.Size = new Size(75, 21);
            this.txtTWAPRandomness.TabIndex = 10;
            this.txtTWAPRandomness.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPRandomness.Visible = false;
            this.txtTWAPRandomness.TextChanged += new EventHandler(this.txtTWAPRandomness_TextChanged);
            this.txtTWAPRandomness.Enter += new EventHandler(this.txtTWAPRandomness_Enter);

            this.txtTWAPTickSize.Font = new Font("Verdana", 8.25F);
            this.txtTWAPTickSize.Location = new Point(126, 222);
            this.txtTWAPTickSize.MaxLength = 10;
            this.txtTWAPTickSize.Name = "txtTWAPTickSize";
            this.txtTWAPTickSize.Size = new Size(97, 21);
            this.txtTWAPTickSize.TabIndex = 8;
            this.txtTWAPTickSize.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPTickSize.KeyDown += new KeyEventHandler(this.txtTWAPTickSize_KeyDown);
            this.txtTWAPTickSize.KeyPress += new KeyPressEventHandler(this.txtTWAPTickSize_KeyPress);
            this.txtTWAPTickSize.Enter += new EventHandler(this.txtTWAPTickSize_Enter);

            this.lblRefPriceLevel.AutoSize = true;
            this.lblRefPriceLevel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblRefPriceLevel.ImeMode = ImeMode.NoControl;
            this.lblRefPriceLevel.Location = new Point(5, 50);
            this.lblRefPriceLevel.Name = "lblRefPriceLevel";
            this.lblRefPriceLevel.Size = new Size(92, 13);
            this.lblRefPriceLevel.TabIndex = 39;
            this.lblRefPriceLevel.Text = "Ref Price Level";

            this.txtTWAPMaxOrderQty.Font = new Font("Verdana", 8.25F);
            this.txtTWAPMaxOrderQty.Location = new Point(126, 114);
            this.txtTWAPMaxOrderQty.MaxLength = 10;
            this.txtTWAPMaxOrderQty.Name = "txtTWAPMaxOrderQty";
            this.txtTWAPMaxOrderQty.Size = new Size(67, 21);
            this.txtTWAPMaxOrderQty.TabIndex = 3;
            this.txtTWAPMaxOrderQty.TextAlign = HorizontalAlignment.Right;
            this.txtTWAPMaxOrderQty.TextChanged += new EventHandler(this.txtTWAPMaxOrderQty_TextChanged);
            this.txtTWAPMaxOrderQty.Leave += new EventHandler(this.txtTWAPMaxOrderQty_Leave);
            this.txtTWAPMaxOrderQty.KeyPress += new KeyPressEventHandler(this.txtTWAPMaxOrderQty_KeyPress);
            this.txtTWAPMaxOrderQty.Enter += new EventHandler(this.txtTWAPMaxOrderQty_Enter);

            this.lblTWAPMaxOrderQty.AutoSize = true;
            this.lblTWAPMaxOrderQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPMaxOrderQty.ImeMode = ImeMode.NoControl;
            this.lblTWAPMaxOrderQty.Location = new Point(5, 117);
            this.lblTWAPMaxOrderQty.Name = "lblTWAPMaxOrderQty";
            this.lblTWAPMaxOrderQty.Size = new Size(91, 13);
            this.lblTWAPMaxOrderQty.TabIndex = 31;
            this.lblTWAPMaxOrderQty.Text = "Max Order Qty";

            this.cboTWAPRefPriceType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTWAPRefPriceType.FlatStyle = FlatStyle.System;
            this.cboTWAPRefPriceType.FormattingEnabled = true;
            this.cboTWAPRefPriceType.Location = new Point(126, 20);
            this.cboTWAPRefPriceType.Name = "cboTWAPRefPriceType";
            this.cboTWAPRefPriceType.Size = new Size(97, 21);
            this.cboTWAPRefPriceType.TabIndex = 0;

            this.lblTWAPRefPriceType.AutoSize = true;
            this.lblTWAPRefPriceType.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPRefPriceType.ImeMode = ImeMode.NoControl;
            this.lblTWAPRefPriceType.Location = new Point(5, 23);
            this.lblTWAPRefPriceType.Name = "lblTWAPRefPriceType";
            this.lblTWAPRefPriceType.Size = new Size(58, 13);
            this.lblTWAPRefPriceType.TabIndex = 29;
            this.lblTWAPRefPriceType.Text = "Ref Price";

            this.lblTWAPMaxOrdQtyPer.AutoSize = true;
            this.lblTWAPMaxOrdQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTWAPMaxOrdQtyPer.ImeMode = ImeMode.NoControl;
            this.lblTWAPMaxOrdQtyPer.Location = new Point(198, 101);
            this.lblTWAPMaxOrdQtyPer.Name = "lblTWAPMaxOrdQtyPer";
            this.lblTWAPMaxOrdQtyPer.Size = new Size(22, 10);
            this.lblTWAPMaxOrdQtyPer.TabIndex = 51;
            this.lblTWAPMaxOrdQtyPer.Text = "(%)";

            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMktProtPct);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMktProtPct);
            this.gbVWAPNonMandatory.Controls.Add(this.cboVWAPVolAtExch);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPVolAtExch);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMaxOrderQty);
            this.gbVWAPNonMandatory.Controls.Add(this.cboVWAPAggressiveness);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPAggressiveness);
            this.gbVWAPNonMandatory.Controls.Add(this.cboVWAPRefPriceLevel);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPRefPriceLevel);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPAggressionMonitoringInterval);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPTickSize);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPTickSize);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMaxPerVolume);
            this.gbVWAPNonMandatory.Controls.Add(this.cboTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.chkVWAPQtyRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPQtyRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.chkVWAPTimeRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPTimeRandomness);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPAggressionMonitoringInterval);
            this.gbVWAPNonMandatory.Controls.Add(this.txtTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.lblTargetVWAP);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMaxOrderQty);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMaxPerVolume);
            this.gbVWAPNonMandatory.Controls.Add(this.lblTargetVWAPPrice);
            this.gbVWAPNonMandatory.Controls.Add(this.lblVWAPMaxOrdQtyPer);
            this.gbVWAPNonMandatory.Controls.Add(this.txtVWAPMaxOrderQtyPer);
            this.gbVWAPNonMandatory.Enabled = false;
            this.gbVWAPNonMandatory.Location = new Point(236, 106);
            this.gbVWAPNonMandatory.Name = "gbVWAPNonMandatory";
            this.gbVWAPNonMandatory.Size = new Size(230, 298);
            this.gbVWAPNonMandatory.TabIndex = 18;
            this.gbVWAPNonMandatory.TabStop = false;
            this.gbVWAPNonMandatory.Text = "VWAP Non-Mandatory";
            this.gbVWAPNonMandatory.Visible = false;

            this.lblVWAPMktProtPct.AutoSize = true;
            this.lblVWAPMktProtPct.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPMktProtPct.ImeMode = ImeMode.NoControl;
            this.lblVWAPMktProtPct.Location = new Point(5, 187);
            this.lblVWAPMktProtPct.Name = "lblVWAPMktProtPct";
            this.lblVWAPMktProtPct.Size = new Size(104, 13);
            this.lblVWAPMktProtPct.TabIndex = 101;
            this.lblVWAPMktProtPct.Text = "Mkt Protection %";

            this.txtVWAPMktProtPct.Font = new Font("Verdana", 8.25F);
            this.txtVWAPMktProtPct.Location = new Point(126, 184);
            this.txtVWAPMktProtPct.MaxLength = 10;
            this.txtVWAPMktProtPct.Name = "txtVWAPMktProtPct";
            this.txtVWAPMktProtPct.Size = new Size(97, 21);
            this.txtVWAPMktProtPct.TabIndex = 8;
            this.txtVWAPMktProtPct.TextAlign = HorizontalAlignment.Right;
            this.txtVWAPMktProtPct.KeyPress += new KeyPressEventHandler(this.txtVWAPMktProtPct_KeyPress);
            this.txtVWAPMktProtPct.Enter += new EventHandler(this.txtVWAPMktProtPct_Enter);

            this.cboVWAPVolAtExch.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVWAPVolAtExch.FlatStyle = FlatStyle.System;
            this.cboVWAPVolAtExch.Font = new Font("Verdana", 8.25F);
            this.cboVWAPVolAtExch.FormattingEnabled = true;
            this.cboVWAPVolAtExch.Location = new Point(126, 206);
            this.cboVWAPVolAtExch.Name = "cboVWAPVolAtExch";
            this.cboVWAPVolAtExch.Size = new Size(97, 21);
            this.cboVWAPVolAtExch.TabIndex = 9;

            this.lblVWAPVolAtExch.AutoSize = true;
            this.lblVWAPVolAtExch.Font = new Font("Verdana", 8.25F);
            this.lblVWAPVolAtExch.ImeMode = ImeMode.NoControl;
            this.lblVWAPVolAtExch.Location = new Point(7, 210);
            this.lblVWAPVolAtExch.Name = "lblVWAPVolAtExch";
            this.lblVWAPVolAtExch.Size = new Size(114, 13);
            this.lblVWAPVolAtExch.TabIndex = 99;
            this.lblVWAPVolAtExch.Text = "Capture Exch. Vol.";

            this.lblVWAPMaxOrderQty.AutoSize = true;
            this.lblVWAPMaxOrderQty.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPMaxOrderQty.ImeMode = ImeMode.NoControl;
            this.lblVWAPMaxOrderQty.Location = new Point(6, 98);
            this.lblVWAPMaxOrderQty.Name = "lblVWAPMaxOrderQty";
            this.lblVWAPMaxOrderQty.Size = new Size(91, 13);
            this.lblVWAPMaxOrderQty.TabIndex = 67;
            this.lblVWAPMaxOrderQty.Text = "Max Order Qty";

            this.cboVWAPAggressiveness.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVWAPAggressiveness.FlatStyle = FlatStyle.System;
            this.cboVWAPAggressiveness.FormattingEnabled = true;
            this.cboVWAPAggressiveness.Location = new Point(126, 118);
            this.cboVWAPAggressiveness.Name = "cboVWAPAggressiveness";
            this.cboVWAPAggressiveness.Size = new Size(97, 21);
            this.cboVWAPAggressiveness.TabIndex = 5;

            this.lblVWAPAggressiveness.AutoSize = true;
            this.lblVWAPAggressiveness.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPAggressiveness.ImeMode = ImeMode.NoControl;
            this.lblVWAPAggressiveness.Location = new Point(6, 121);
            this.lblVWAPAggressiveness.Name = "lblVWAPAggressiveness";
            this.lblVWAPAggressiveness.Size = new Size(70, 13);
            this.lblVWAPAggressiveness.TabIndex = 66;
            this.lblVWAPAggressiveness.Text = "Aggression";

            this.cboVWAPRefPriceLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboVWAPRefPriceLevel.FlatStyle = FlatStyle.System;
            this.cboVWAPRefPriceLevel.FormattingEnabled = true;
            this.cboVWAPRefPriceLevel.Location = new Point(126, 140);
            this.cboVWAPRefPriceLevel.Name = "cboVWAPRefPriceLevel";
            this.cboVWAPRefPriceLevel.Size = new Size(97, 21);
            this.cboVWAPRefPriceLevel.TabIndex = 6;

            this.lblVWAPRefPriceLevel.AutoSize = true;
            this.lblVWAPRefPriceLevel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPRefPriceLevel.ImeMode = ImeMode.NoControl;
            this.lblVWAPRefPriceLevel.Location = new Point(6, 143);
            this.lblVWAPRefPriceLevel.Name = "lblVWAPRefPriceLevel";
            this.lblVWAPRefPriceLevel.Size = new Size(92, 13);
            this.lblVWAPRefPriceLevel.TabIndex = 63;
            this.lblVWAPRefPriceLevel.Text = "Ref Price Level";

            this.txtVWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F);
            this.txtVWAPAggressionMonitoringInterval.Location = new Point(126, 162);
            this.txtVWAPAggressionMonitoringInterval.MaxLength = 10;
            this.txtVWAPAggressionMonitoringInterval.Name = "txtVWAPAggressionMonitoringInterval";
            this.txtVWAPAggressionMonitoringInterval.Size = new Size(97, 21);
            this.txtVWAPAggressionMonitoringInterval.TabIndex = 7;
            this.txtVWAPAggressionMonitoringInterval.TextAlign = HorizontalAlignment.Right;

            this.txtVWAPTickSize.Font = new Font("Verdana", 8.25F);
            this.txtVWAPTickSize.Location = new Point(126, 228);
            this.txtVWAPTickSize.MaxLength = 10;
            this.txtVWAPTickSize.Name = "txtVWAPTickSize";
            this.txtVWAPTickSize.Size = new Size(97, 21);
            this.txtVWAPTickSize.TabIndex = 10;
            this.txtVWAPTickSize.TextAlign = HorizontalAlignment.Right;
            this.txtVWAPTickSize.KeyDown += new KeyEventHandler(this.txtVWAPTickSize_KeyDown);

            this.lblVWAPTickSize.AutoSize = true;
            this.lblVWAPTickSize.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPTickSize.ImeMode = ImeMode.NoControl;
            this.lblVWAPTickSize.Location = new Point(6, 233);
            this.lblVWAPTickSize.Name = "lblVWAPTickSize";
            this.lblVWAPTickSize.Size = new Size(58, 13);
            this.lblVWAPTickSize.TabIndex = 61;
            this.lblVWAPTickSize.Text = "Tick Size";

            this.txtVWAPMaxPerVolume.Font = new Font("Verdana", 8.25F);
            this.txtVWAPMaxPerVolume.Location = new Point(126, 61);
            this.txtVWAPMaxPerVolume.MaxLength = 10;
            this.txtVWAPMaxPerVolume.Name = "txtVWAPMaxPerVolume";
            this.txtVWAPMaxPerVolume.Size = new Size(97, 21);
            this.txtVWAPMaxPerVolume.TabIndex = 2;
            this.txtVWAPMaxPerVolume.TextAlign = HorizontalAlignment.Right;

            this.cboTargetVWAP.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboTargetVWAP.FlatStyle = FlatStyle.System;
            this.cboTargetVWAP.FormattingEnabled = true;
            this.cboTargetVWAP.Location = new Point(126, 17);
            this.cboTargetVWAP.Name = "cboTargetVWAP";
            this.cboTargetVWAP.Size = new Size(97, 21);
            this.cboTargetVWAP.TabIndex = 0;

            this.chkVWAPQtyRandomness.AutoSize = true;
            this.chkVWAPQtyRandomness.Location = new Point(11, 275);
            this.chkVWAPQtyRandomness.Name = "chkVWAPQtyRandomness";
            this.chkVWAPQtyRandomness.Size = new Size(123, 17);
            this.chkVWAPQtyRandomness.TabIndex = 13;
            this.chkVWAPQtyRandomness.Text = "Qty Randomness";
            this.chkVWAPQtyRandomness.UseVisualStyleBackColor = true;

            this.txtVWAPQtyRandomness.Font = new Font("Verdana", 8.25F);
            this.txtVWAPQtyRandomness.Location = new Point(150, 273);
            this.txtVWAPQtyRandomness.MaxLength = 10;
            this.txtVWAPQtyRandomness.Name = "txtVWAPQtyRandomness";
            this.txtVWAPQtyRandomness.Size = new Size(74, 21);
            this.txtVWAPQtyRandomness.TabIndex = 14;
            this.txtVWAPQtyRandomness.TextAlign = HorizontalAlignment.Right;

            this.chkVWAPTimeRandomness.AutoSize = true;
            this.chkVWAPTimeRandomness.Location = new Point(11, 253);
            this.chkVWAPTimeRandomness.Name = "chkVWAPTimeRandomness";
            this.chkVWAPTimeRandomness.Size = new Size(131, 17);
            this.chkVWAPTimeRandomness.TabIndex = 11;
            this.chkVWAPTimeRandomness.Text = "Time Randomness";
            this.chkVWAPTimeRandomness.UseVisualStyleBackColor = true;

            this.txtVWAPTimeRandomness.Font = new Font("Verdana", 8.25F);
            this.txtVWAPTimeRandomness.Location = new Point(150, 251);
            this.txtVWAPTimeRandomness.MaxLength = 10;
            this.txtVWAPTimeRandomness.Name = "txtVWAPTimeRandomness";
            this.txtVWAPTimeRandomness.Size = new Size(74, 21);
            this.txtVWAPTimeRandomness.TabIndex = 12;
            this.txtVWAPTimeRandomness.TextAlign = HorizontalAlignment.Right;

            this.lblVWAPAggressionMonitoringInterval.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPAggressionMonitoringInterval.ImeMode = ImeMode.NoControl;
            this.lblVWAPAggressionMonitoringInterval.Location = new Point(6, 159);
            this.lblVWAPAggressionMonitoringInterval.Name = "lblVWAPAggressionMonitoringInterval";
            this.lblVWAPAggressionMonitoringInterval.Size = new Size(115, 26);
            this.lblVWAPAggressionMonitoringInterval.TabIndex = 47;
            this.lblVWAPAggressionMonitoringInterval.Text = "Auto Aggression Monitor Int. (Sec)";

            this.txtTargetVWAP.Font = new Font("Verdana", 8.25F);
            this.txtTargetVWAP.Location = new Point(126, 39);
            this.txtTargetVWAP.MaxLength = 10;
            this.txtTargetVWAP.Name = "txtTargetVWAP";
            this.txtTargetVWAP.Size = new Size(97, 21);
            this.txtTargetVWAP.TabIndex = 1;
            this.txtTargetVWAP.TextAlign = HorizontalAlignment.Right;

            this.lblTargetVWAP.AutoSize = true;
            this.lblTargetVWAP.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTargetVWAP.ImeMode = ImeMode.NoControl;
            this.lblTargetVWAP.Location = new Point(6, 20);
            this.lblTargetVWAP.Name = "lblTargetVWAP";
            this.lblTargetVWAP.Size = new Size(90, 13);
            this.lblTargetVWAP.TabIndex = 37;
            this.lblTargetVWAP.Text = "Target VWAP  ";

            this.txtVWAPMaxOrderQty.Font = new Font("Verdana", 8.25F);
            this.txtVWAPMaxOrderQty.Location = new Point(126, 96);
            this.txtVWAPMaxOrderQty.MaxLength = 10;
            this.txtVWAPMaxOrderQty.Name = "txtVWAPMaxOrderQty";
            this.txtVWAPMaxOrderQty.Size = new Size(67, 21);
            this.txtVWAPMaxOrderQty.TabIndex = 3;
            this.txtVWAPMaxOrderQty.TextAlign = HorizontalAlignment.Right;

            this.lblVWAPMaxPerVolume.AutoSize = true;
            this.lblVWAPMaxPerVolume.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPMaxPerVolume.ImeMode = ImeMode.NoControl;
            this.lblVWAPMaxPerVolume.Location = new Point(6, 64);
            this.lblVWAPMaxPerVolume.Name = "lblVWAPMaxPerVolume";
            this.lblVWAPMaxPerVolume.Size = new Size(93, 13);
            this.lblVWAPMaxPerVolume.TabIndex = 31;
            this.lblVWAPMaxPerVolume.Text = "Max % Volume";

            this.lblTargetVWAPPrice.AutoSize = true;
            this.lblTargetVWAPPrice.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTargetVWAPPrice.ImeMode = ImeMode.NoControl;
            this.lblTargetVWAPPrice.Location = new Point(6, 41);
            this.lblTargetVWAPPrice.Name = "lblTargetVWAPPrice";
            this.lblTargetVWAPPrice.Size = new Size(114, 13);
            this.lblTargetVWAPPrice.TabIndex = 29;
            this.lblTargetVWAPPrice.Text = "Target VWAP Price";

            this.lblVWAPMaxOrdQtyPer.AutoSize = true;
            this.lblVWAPMaxOrdQtyPer.Font = new Font("Verdana", 6F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblVWAPMaxOrdQtyPer.ImeMode = ImeMode.NoControl;
            this.lblVWAPMaxOrdQtyPer.Location = new Point(200, 85);
            this.lblVWAPMaxOrdQtyPer.Name = "lblVWAPMaxOrdQtyPer";
            this.lblVWAPMaxOrdQtyPer.Size = new Size(22, 10);
            this.lblVWAPMaxOrdQtyPer.TabIndex = 51;
            this.lblVWAPMaxOrdQtyPer.Text = "(%)";

            this.txtVWAPMaxOrderQtyPer.Font = new Font("Verdana", 8.25F);
            this.txtVWAPMaxOrderQtyPer.Location = new Point(194, 96);
            this.txtVWAPMaxOrderQtyPer.MaxLength = 10;
            this.txtVWAPMaxOrderQtyPer.Name = "txtVWAPMaxOrderQtyPer";
            this.txtVWAPMaxOrderQtyPer.Size = new Size(28, 21);
            this.txtVWAPMaxOrderQtyPer.TabIndex = 4;
            this.txtVWAPMaxOrderQtyPer.TextAlign = HorizontalAlignment.Right;

            this.tmr_Unload.Interval = 15000;
            this.tmr_Unload.Tick += new EventHandler(this.tmr_Unload_Tick);

            this.lblErrorMsg.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblErrorMsg.Location = new Point(3, 465);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new Size(319, 28);
            this.lblErrorMsg.TabIndex = 185;
            this.lblErrorMsg.Text = "                                  ";

            this.btnReject.FlatStyle = FlatStyle.Flat;
            this.btnReject.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnReject.ImeMode = ImeMode.NoControl;
            this.btnReject.Location = new Point(251, 439);
            this.btnReject.Name = "btnReject";
            this.btnReject.Size = new Size(72, 23);
            this.btnReject.TabIndex = 189;
            this.btnReject.Text = "&Reject";
            this.btnReject.UseVisualStyleBackColor = true;
            this.btnReject.Click += new EventHandler(this.btnReject_Click);

            this.btnAcceptManual.FlatStyle = FlatStyle.Flat;
            this.btnAcceptManual.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnAcceptManual.ImeMode = ImeMode.NoControl;
            this.btnAcceptManual.Location = new Point(142, 439);
            this.btnAcceptManual.Name = "btnAcceptManual";
            this.btnAcceptManual.Size = new Size(103, 23);
            this.btnAcceptManual.TabIndex = 188;
            this.btnAcceptManual.Text = "Accept &Manual";
            this.btnAcceptManual.UseVisualStyleBackColor = true;
            this.btnAcceptManual.Click += new EventHandler(this.btnAcceptManual_Click);

            this.btnCreate.FlatStyle = FlatStyle.Flat;
            this.btnCreate.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCreate.ImeMode = ImeMode.NoControl;
            this.btnCreate.Location = new Point(328, 439);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new Size(72, 23);
            this.btnCreate.TabIndex = 190;
            this.btnCreate.Text = "Cre&ate";
            this.btnCreate.UseVisualStyleBackColor = true;
            this.btnCreate.Click += new EventHandler(this.btnCreate_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnCancel.ImeMode = ImeMode.NoControl;
            this.btnCancel.Location = new Point(406, 439);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(72, 23);
            this.btnCancel.TabIndex = 191;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.AcceptButton = this.btnCreate;
            this.BackColor = Color.DeepSkyBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(487, 491);
            this.Controls.Add(this.btnReject);
            this.Controls.Add(this.btnAcceptManual);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.lblAlgoOrderCreator);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlgoOrderCreater";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "ALGO";
            this.Load += new EventHandler(this.frmAlgoOrderCreater_Load);
            this.Activated += new EventHandler(this.frmAlgoOrderCreater_Activated);
            this.FormClosed += new FormClosedEventHandler(this.frmAlgoOrderCreater_FormClosed);
            this.MouseMove += new MouseEventHandler(this.frmAlgoOrderCreater_MouseMove);
            this.KeyDown += new KeyEventHandler(this.frmAlgoOrderCreater_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbRollOverTime.ResumeLayout(false);
            this.gbRollOverTime.PerformLayout();
            this.gbExchangeAll.ResumeLayout(false);
            this.gbExchangeAll.PerformLayout();
            this.gbVWAPMandatory.ResumeLayout(false);
            this.gbVWAPMandatory.PerformLayout();
            this.gbPOVMandatory.ResumeLayout(false);
            this.gbPOVMandatory.PerformLayout();
            this.gbIcebergMandatory.ResumeLayout(false);
            this.gbIcebergMandatory.PerformLayout();
            this.gbTWAPMandatory.ResumeLayout(false);
            this.gbTWAPMandatory.PerformLayout();
            this.gbPOVNonMandatory.ResumeLayout(false);
            this.gbPOVNonMandatory.PerformLayout();
            this.gbIcebergNonMandatory.ResumeLayout(false);
            this.gbIcebergNonMandatory.PerformLayout();
            this.gbTWAPNonMandatory.ResumeLayout(false);
            this.gbTWAPNonMandatory.PerformLayout();
            this.gbVWAPNonMandatory.ResumeLayout(false);
            this.gbVWAPNonMandatory.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Domain look-ups over the local masters: clients and their settlement types, banks and
    /// depositories, product privileges, securities, lots, market status and expiries.
    /// </summary>
    public partial class clsFunctions
    {
        #region "Settlement types"
        /// <summary>
        /// The settlement types of non-resident clients and their ids (0 is the normal
        /// settlement of a resident client).
        /// </summary>
        private static readonly string[] marrSettlementTypes = { "NORMAL", clsConstantsEnums.gsNROPIS, clsConstantsEnums.gsNRONPIS, clsConstantsEnums.gsNREPIS, clsConstantsEnums.gsNRENPIS };

        public int GetSettlementType(string pstrSettlementType)
        {
            string strType = (pstrSettlementType ?? string.Empty).Trim().ToUpperInvariant();
            for (int intId = 1; intId < marrSettlementTypes.Length; intId++)
            {
                if (marrSettlementTypes[intId] == strType || marrSettlementTypes[intId].Replace(" ", string.Empty).Replace("-", string.Empty).Replace("NON", "N") == strType)
                {
                    return intId;
                }
            }
            return 0;
        }

        public string GetSettlementTypeString(int pintSettlementType)
        {
            return pintSettlementType > 0 && pintSettlementType < marrSettlementTypes.Length ? marrSettlementTypes[pintSettlementType] : string.Empty;
        }

        public short decodeSettlementtype(string pstrSettlementType)
        {
            return (short)GetSettlementType(pstrSettlementType);
        }

        public string fillSettlementtype(short pshtSettlementType)
        {
            return GetSettlementTypeString(pshtSettlementType);
        }

        /// <summary>
        /// The settlement types a client can use: those its banks and depository accounts carry
        /// (EBD_RES_STATUS / EDD_RES_STATUS).
        /// </summary>
        private List<string> ClientSettlementTypes(string pstrClientId)
        {
            object[] objValues = { pstrClientId, pstrClientId };
            DataTable dtTypes = ExecuteReaderMasters("ClientSettlementTypes", "select EBD_RES_STATUS as RES from ENTITY_BANK_DETAILS where EBD_EM_ENTITY_ID = @client1 "
                + "union select EDD_RES_STATUS from ENTITY_DP_DETAILS where EDD_EM_ENTITY_ID = @client2 ", ref objValues);
            return dtTypes.Rows.Cast<DataRow>().Select(r => GetSettlementTypeString(ConvertToInt(r[0]))).Where(s => s.Length > 0).Distinct().ToList();
        }

        private void FillSettlementCombo(ComboBox pcboSettlement, string pstrClientId)
        {
            pcboSettlement.Items.Clear();
            foreach (string strType in ClientSettlementTypes(pstrClientId))
            {
                pcboSettlement.Items.Add(strType);
            }
            if (pcboSettlement.Items.Count > 0)
            {
                pcboSettlement.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Non-resident clients choose their settlement type: the combo gets their types. A
        /// resident client gives "NONNRI"; an NR client without any type gives the reason.
        /// </summary>
        public string ShowClientSettlementType(ref ComboBox pcboSettlement, string pstrClientId, string pstrBuySell, string pstrProduct, string pstrInstrument, string pstrExch)
        {
            pcboSettlement.Items.Clear();
            if (GetClientType(pstrClientId) != "NR")
            {
                return "NONNRI";
            }
            FillSettlementCombo(pcboSettlement, pstrClientId);
            return pcboSettlement.Items.Count == 0 ? "No settlement type is mapped for client " + pstrClientId : string.Empty;
        }

        public void GetNRISettlemetType(ref ComboBox pcboSettlement, string pstrExch = "", string pstrPurchRedeem = "", char pchrProduct = 'M', char pchrSegment = 'C')
        {
            FillSettlementCombo(pcboSettlement, clsVariables.gstrClientId);
        }

        /// <summary>
        /// As GetNRISettlemetType for the given client; the reason when none fits, else empty.
        /// </summary>
        public string GetNRISettlementType(ref ComboBox pcboSettlement, string pstrExch, string pstrPurchRedeem, char pchrProduct, char pchrSegment, string pstrClientId, bool pblnBlocked)
        {
            FillSettlementCombo(pcboSettlement, pstrClientId);
            return pcboSettlement.Items.Count == 0 ? "No NRI settlement type is mapped for client " + pstrClientId : string.Empty;
        }

        public void PopulateClientSettType(ref ComboBox pcboSettlement, string pstrClientId, bool pblnFromMF)
        {
            FillSettlementCombo(pcboSettlement, pstrClientId);
        }

        public bool ValidateEntitySettlementType(string pstrRequestType, string pstrClientId, string pstrSettlementType)
        {
            return ClientSettlementTypes(pstrClientId).Contains(GetSettlementTypeString(ConvertToInt(pstrSettlementType)));
        }

        /// <summary>
        /// Empty when the client may use the settlement type, else the message to show.
        /// </summary>
        public string ValidateSettlementTypeForTwsClient(string pstrRequestType, bool pblnValidated, string pstrClientId, string pstrSettlementType)
        {
            if (string.IsNullOrEmpty(pstrSettlementType) || ClientSettlementTypes(pstrClientId).Contains(pstrSettlementType.Trim()))
            {
                return string.Empty;
            }
            return "Settlement type " + pstrSettlementType + " is not allowed for client " + pstrClientId;
        }

        /// <summary>
        /// The settlement type of a client's depository account.
        /// </summary>
        public string GetClientDPSettlementType(string pstrClientId, string pstrDPId, string pstrDPAccount, bool pblnText)
        {
            object[] objValues = { pstrClientId, pstrDPId, pstrDPAccount };
            DataTable dtDP = ExecuteReaderMasters("GetClientDPSettlementType", "select EDD_RES_STATUS from ENTITY_DP_DETAILS where EDD_EM_ENTITY_ID = @client and EDD_DP_CODE = @dp and EDD_AC_NO = @acc ", ref objValues);
            int intType = dtDP.Rows.Count > 0 ? ConvertToInt(dtDP.Rows[0][0]) : 0;
            return pblnText ? GetSettlementTypeString(intType) : intType.ToString(CultureInfo.InvariantCulture);
        }
        #endregion

        #region "Clients"
        private static DataRow ClientRow(string pstrClientId)
        {
            return clsBALCommon.gobjclsValidation.GetClientDtls((pstrClientId ?? string.Empty).Trim());
        }

        private static string ClientField(string pstrClientId, string pstrColumn)
        {
            DataRow drClient = ClientRow(pstrClientId);
            return drClient != null && drClient.Table.Columns.Contains(pstrColumn) ? drClient[pstrColumn].ToString().Trim() : string.Empty;
        }

        public bool ValidateClient(string pstrClientId)
        {
            return ClientRow(pstrClientId) != null;
        }

        public bool ClientValidationWithOutMsg(string pstrClientId)
        {
            return ValidateClient(pstrClientId);
        }

        public bool ClientValidation(string pstrClientId)
        {
            if (ValidateClient(pstrClientId))
            {
                return true;
            }
            MessageBoxShow("Invalid client id " + pstrClientId, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            return false;
        }

        /// <summary>
        /// The client type of the client master ("NR" for non-residents); empty for an unknown
        /// client.
        /// </summary>
        public string GetClientType(string pstrClientId)
        {
            return ClientField(pstrClientId, "CM_CLIENT_TYPE");
        }

        public string GetClientType(string pstrClientId, out bool pblnFound, out string pstrClientType)
        {
            pstrClientType = GetClientType(pstrClientId);
            pblnFound = ClientRow(pstrClientId) != null;
            return pstrClientType;
        }

        public void GetClientType_ExchCliID(ref TextBox ptxtClientId, out string pstrClientType, out string pstrExchClientId, out string pstrKYC)
        {
            string strClientId = ptxtClientId.Text.Trim();
            pstrClientType = GetClientType(strClientId);
            pstrExchClientId = GetExhClientId(strClientId);
            pstrKYC = ClientField(strClientId, "KYC");
        }

        public void GetClientTypeExchCliId(string pstrClientId, out bool pblnFound, out string pstrClientType, out string pstrExchClientId)
        {
            GetClientType(pstrClientId, out pblnFound, out pstrClientType);
            pstrExchClientId = GetExhClientId(pstrClientId);
        }

        /// <summary>
        /// The client type of the client chosen when the main window loads.
        /// </summary>
        public void GetClientType_OnMDILoad(out string pstrClientType)
        {
            pstrClientType = GetClientType(clsVariables.gstrClientId);
        }

        public short GetCAClientType(string pstrClientId)
        {
            return ConvertToShort(ClientField(pstrClientId, "CM_CA_CLIENT_TYPE"));
        }

        /// <summary>
        /// The client's code at the exchange (CM_EXCH_CLIENT_ID); the client id itself when the
        /// master carries none.
        /// </summary>
        public string GetExhClientId(string pstrClientId)
        {
            string strExchId = ClientField(pstrClientId, "CM_EXCH_CLIENT_ID");
            return strExchId.Length > 0 ? strExchId : (ValidateClient(pstrClientId) ? pstrClientId.Trim() : string.Empty);
        }

        /// <summary>
        /// The exchange code of a remote (not locally held) client as the remote master holds it
        /// (EM_EXCH_CLIENT_ID); empty when it is not in the remote master or has none there (the
        /// order screens then have the server validate the client).
        /// </summary>
        public string GetExhRemoteClientId(string pstrClientId)
        {
            DataRow[] drRemote = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID = '" + ReplaceSingleQuote((pstrClientId ?? string.Empty).Trim()) + "'");
            if (drRemote == null || drRemote.Length == 0)
            {
                return string.Empty;
            }
            return drRemote[0]["EM_EXCH_CLIENT_ID"].ToString().Trim();
        }

        /// <summary>
        /// "Y" for a remote (D2C1) client, else "N".
        /// </summary>
        public string GetD2C1Flag(string pstrClientId)
        {
            DataRow[] drRemote = clsVariables.gdtRemoteClientMaster.Select("CM_ENTITY_ID = '" + ReplaceSingleQuote((pstrClientId ?? string.Empty).Trim()) + "'");
            return drRemote != null && drRemote.Length > 0 && ClientRow(pstrClientId) == null ? "Y" : "N";
        }

        public string GetD2C1(string pstrClientId, string pstrProCli)
        {
            return pstrProCli != null && pstrProCli.Trim().StartsWith("PRO", StringComparison.OrdinalIgnoreCase) ? "N" : GetD2C1Flag(pstrClientId);
        }

        /// <summary>
        /// "F" for an institutional client (client type FI/FII), "R" for a retail one.
        /// </summary>
        public string GetRetailFIFlg(string pstrClientId)
        {
            string strType = GetClientType(pstrClientId);
            return strType.StartsWith("FI", StringComparison.OrdinalIgnoreCase) ? "F" : "R";
        }

        public void GetRetailFIFlg(string pstrClientId, out string pstrRetailFIFlag, out string pstrExchClientId)
        {
            pstrRetailFIFlag = GetRetailFIFlg(pstrClientId);
            pstrExchClientId = GetExhClientId(pstrClientId);
        }

        /// <summary>
        /// The custodian (settler) of a client for the exchange and instrument group; null for
        /// an unknown client, empty when the client has none.
        /// </summary>
        public string GetCustodianId(string pstrExch, string pstrInstrument, string pstrClientId)
        {
            string strType = string.Empty;
            return GetCustodianId(pstrExch, pstrInstrument, pstrClientId, ref strType);
        }

        public string GetCustodianId(string pstrExch, string pstrInstrument, string pstrClientId, ref string pstrCustodianType)
        {
            if (!ValidateClient(pstrClientId))
            {
                return null;
            }
            // The client master holds each client's custodian per exchange and segment.
            string strSegment = SegmentOf(pstrInstrument);
            string strExch = (pstrExch ?? string.Empty).Trim().ToUpperInvariant();
            pstrCustodianType = GetClientType(pstrClientId);
            return ClientField(pstrClientId, strSegment == "F" ? "ED_" + strExch + "_CDX_DEF_CUST" : strExch + (strSegment == "E" ? "_EQ" : "_DRV") + "_CUSTODIAN_ID");
        }

        /// <summary>
        /// The dealer that works an order instruction (ORDER_INSTRUCTION.OIB_ACTING_DEALER_ID).
        /// </summary>
        public string GetActingDealerId(double pdblOINumber)
        {
            object[] objValues = { pdblOINumber };
            DataTable dtOI = ExecuteReaderMasters("GetActingDealerId", "select OIB_ACTING_DEALER_ID from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @oi ", ref objValues);
            return dtOI.Rows.Count > 0 ? dtOI.Rows[0][0].ToString().Trim() : string.Empty;
        }

        public bool ValidateOINo(string pstrOINumber)
        {
            object[] objValues = { ConvertToDouble(pstrOINumber) };
            return ConvertToDouble(pstrOINumber) > 0 && ExecuteReaderMasters("ValidateOINo", "select 1 from ORDER_INSTRUCTION where OIB_INT_ORDINSTRUCT_ID = @oi ", ref objValues).Rows.Count > 0;
        }

        /// <summary>
        /// True when an order with this OMS (internal reference) id is in the order book.
        /// </summary>
        public bool ValidateOMS(double pdblOmsId)
        {
            object[] objValues = { pdblOmsId, pdblOmsId };
            return pdblOmsId > 0 && ExecuteReaderMasters("ValidateOMS", "select 1 from ORDERS where ORD_INTERNALREFID = @oms1 union select 1 from DRV_ORDERS where ORD_INTERNALREFID = @oms2 ", ref objValues).Rows.Count > 0;
        }
        #endregion

        #region "Banks and depositories"
        /// <summary>
        /// The columns of a bank account table: bank code and name, masked and real account
        /// number, settlement type and default flag.
        /// </summary>
        public void InitializeBankDT(ref DataTable pdtBank)
        {
            pdtBank = new DataTable();
            foreach (string strColumn in new[] { "EBD_BM_BANK_CODE", "BM_BANK_NAME", "EBD_ACC_NUM_MASKED", "EBD_ACC_NUM_ACTUAL", "EBD_RES_STATUS", "EBD_DEFAULT_AC" })
            {
                pdtBank.Columns.Add(strColumn);
            }
        }

        private DataTable ClientBanks(string pstrClientId)
        {
            object[] objValues = { (pstrClientId ?? string.Empty).Trim() };
            return ExecuteReaderMasters("ClientBanks", "select e.EBD_BM_BANK_CODE, b.BM_BANK_NAME, e.EBD_ACC_NUMBER, e.EBD_RES_STATUS, e.EBD_DEFAULT_AC, e.EBD_POA_STATUS from ENTITY_BANK_DETAILS e "
                + "left join BANK_MASTER b on b.BM_BANK_CODE = e.EBD_BM_BANK_CODE where e.EBD_EM_ENTITY_ID = @client order by e.EBD_DEFAULT_AC desc", ref objValues);
        }

        private DataTable ClientDPs(string pstrClientId)
        {
            object[] objValues = { (pstrClientId ?? string.Empty).Trim() };
            return ExecuteReaderMasters("ClientDPs", "select e.EDD_DP_CODE, d.DM_DP_NAME, e.EDD_AC_NO, e.EDD_RES_STATUS, e.EDD_DEFAULT_AC, e.EDD_POA_STATUS from ENTITY_DP_DETAILS e "
                + "left join DP_MASTER d on d.DM_DP_CODE = e.EDD_DP_CODE where e.EDD_EM_ENTITY_ID = @client order by e.EDD_DEFAULT_AC desc", ref objValues);
        }

        private static void FillDistinct(ComboBox pcboTarget, IEnumerable<string> penmItems)
        {
            pcboTarget.Items.Clear();
            foreach (string strItem in penmItems.Where(s => !string.IsNullOrEmpty(s)).Distinct())
            {
                pcboTarget.Items.Add(strItem);
            }
            if (pcboTarget.Items.Count > 0)
            {
                pcboTarget.SelectedIndex = 0;
            }
        }

        public void PopulateBankDetails(ref ComboBox pcboBank, string pstrClientId)
        {
            FillDistinct(pcboBank, ClientBanks(pstrClientId).Rows.Cast<DataRow>().Select(r => r["BM_BANK_NAME"].ToString().Trim()));
        }

        public void PopulateDPDetails(ref ComboBox pcboDP, string pstrClientId)
        {
            FillDistinct(pcboDP, ClientDPs(pstrClientId).Rows.Cast<DataRow>().Select(r => r["DM_DP_NAME"].ToString().Trim()));
        }

        public void Populate_BankDp_Details(ref ComboBox pcboBank, ref ComboBox pcboDP, string pstrClientId)
        {
            PopulateBankDetails(ref pcboBank, pstrClientId);
            PopulateDPDetails(ref pcboDP, pstrClientId);
        }

        /// <summary>
        /// The client's banks and, in the second combo, the masked accounts (the real number is
        /// the value).
        /// </summary>
        public void PopulateAccDetailsForMF(ref ComboBox pcboBank, ref ComboBox pcboAccount, string pstrClientId)
        {
            DataTable dtBanks = ClientBanks(pstrClientId);
            FillDistinct(pcboBank, dtBanks.Rows.Cast<DataRow>().Select(r => r["BM_BANK_NAME"].ToString().Trim()));
            DataTable dtAccounts = null;
            InitializeBankDT(ref dtAccounts);
            foreach (DataRow drBank in dtBanks.Rows)
            {
                dtAccounts.Rows.Add(drBank["EBD_BM_BANK_CODE"], drBank["BM_BANK_NAME"], MaskString(drBank["EBD_ACC_NUMBER"].ToString()), drBank["EBD_ACC_NUMBER"], drBank["EBD_RES_STATUS"], drBank["EBD_DEFAULT_AC"]);
            }
            pcboAccount.DisplayMember = "EBD_ACC_NUM_MASKED";
            pcboAccount.ValueMember = "EBD_ACC_NUM_ACTUAL";
            pcboAccount.DataSource = dtAccounts;
        }

        public void Populate_Dp_Details_Demat(ref ComboBox pcboDP, string pstrClientId, bool pblnFromMF)
        {
            FillDistinct(pcboDP, ClientDPs(pstrClientId).Rows.Cast<DataRow>().Select(r => r["DM_DP_NAME"].ToString().Trim() + "-" + r["EDD_AC_NO"].ToString().Trim()));
        }

        /// <summary>
        /// Whether a bank account can be put on hold online: 0 eligible, 1 the mandate (POA) is
        /// missing, 2 not linked (with the error text; empty otherwise, as the callers read it). The bank code comes back too.
        /// </summary>
        public int GetBankHoldEligibility(string pstrClientId, string pstrSettlementType, string pstrBankName, string pstrAccount, out string pstrError, out string pstrBankCode)
        {
            pstrError = string.Empty;
            DataRow drBank = ClientBanks(pstrClientId).Rows.Cast<DataRow>().FirstOrDefault(r => r["BM_BANK_NAME"].ToString().Trim() == (pstrBankName ?? string.Empty).Trim()
                && r["EBD_ACC_NUMBER"].ToString().Trim() == (pstrAccount ?? string.Empty).Trim());
            pstrBankCode = drBank == null ? string.Empty : drBank["EBD_BM_BANK_CODE"].ToString().Trim();
            if (drBank == null)
            {
                pstrError = "Bank account " + pstrAccount + " is not linked to client " + pstrClientId;
                return 2;
            }
            return drBank["EBD_POA_STATUS"].ToString().Trim().Equals("Y", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
        }

        /// <summary>
        /// Whether a demat account can be put on hold: 0 eligible, 1 POA pending or absent,
        /// 2 see the error text.
        /// </summary>
        public int GetDPHoldEligibility(string pstrClientId, string pstrSettlementType, string pstrDPId, string pstrDPAccount, out string pstrError)
        {
            pstrError = string.Empty;
            DataRow drDP = ClientDPs(pstrClientId).Rows.Cast<DataRow>().FirstOrDefault(r => r["EDD_DP_CODE"].ToString().Trim() == (pstrDPId ?? string.Empty).Trim()
                && r["EDD_AC_NO"].ToString().Trim() == (pstrDPAccount ?? string.Empty).Trim());
            if (drDP == null)
            {
                pstrError = "Demat account " + pstrDPAccount + " is not linked to client " + pstrClientId;
                return 2;
            }
            return drDP["EDD_POA_STATUS"].ToString().Trim().Equals("Y", StringComparison.OrdinalIgnoreCase) ? 0 : 1;
        }

        /// <summary>
        /// The transfer modes a bank account allows, as the screens name them: a bank transfer, and a
        /// UPI transfer where the client has a UPI id on the account.
        /// </summary>
        public static List<string> GetBankTransactionPriv(string pstrClientId, string pstrSettlementType, string pstrBankName, string pstrAccount)
        {
            object[] objValues = { (pstrClientId ?? string.Empty).Trim(), (pstrAccount ?? string.Empty).Trim() };
            DataTable dtUpi = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("GetBankTransactionPriv", "select EUD_UPI_NAME from ENTITY_UPI_DETAILS where EUD_CLIENT_ID = @client and EUD_ACC_NUMBER = @account ", ref objValues);
            List<string> lstModes = new List<string> { clsConstantsEnums.trnsModeBank };
            if (dtUpi.Rows.Count > 0) lstModes.Add(clsConstantsEnums.trnsModeUPI);
            return lstModes;
        }

        public void Refresh_Bank_Name_Collection()
        {
            clsVariables.Bank_Name_Colcn = CodeNameMap("select distinct BM_BANK_CODE, BM_BANK_NAME from BANK_MASTER");
        }

        public void Refresh_Bank_Name_Collection_for_Speedex()
        {
            Refresh_Bank_Name_Collection();
        }

        public void Refresh_DP_Name_Collection()
        {
            clsVariables.DP_Name_Colcn = CodeNameMap("select distinct DM_DP_CODE, DM_DP_NAME from DP_MASTER");
        }

        public void RefreshBankCodeNameMap()
        {
            Refresh_Bank_Name_Collection();
        }

        public void RefreshDPCodeNameMap()
        {
            Refresh_DP_Name_Collection();
        }

        private Dictionary<string, string> CodeNameMap(string pstrQuery)
        {
            Dictionary<string, string> dictMap = new Dictionary<string, string>();
            foreach (DataRow drRow in ExecuteReaderMasters(pstrQuery).Rows)
            {
                dictMap[drRow[0].ToString().Trim()] = drRow[1].ToString().Trim();
            }
            return dictMap;
        }
        #endregion

        #region "Product privileges"
        /// <summary>
        /// The products in the order the screens list them, with the privilege that allows each.
        /// </summary>
        private static readonly KeyValuePair<string, Func<ProductPrivilage, bool>>[] marrProducts =
        {
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("CASH", p => p.ccPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("MARGIN", p => p.marginPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("INTRADAY", p => p.intdayPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("COVER", p => p.coverPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("COLLATERAL", p => p.collsellPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("ENCASH", p => p.spotPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("E-MARGIN", p => p.tplus2Priv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("ML", p => p.mlbPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("PMS", p => p.pmsPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("SIP", p => p.sipPriv),
            new KeyValuePair<string, Func<ProductPrivilage, bool>>("M2M", p => p.MarginLendingPriv)
        };

        private static bool HasAnyPrivilege(ProductPrivilage pPriv)
        {
            return marrProducts.Any(p => p.Value(pPriv));
        }

        /// <summary>
        /// The privileges the instrument master gives an instrument on an exchange for a side.
        /// </summary>
        private static ProductPrivilage MasterPrivilege(string pstrInstrument, string pstrExch, string pstrBuySell)
        {
            if (clsVariables.ProductPrivInstMaster.Count == 0) clsBALCommon.gobjclsFunction.PopulateProdFromInstMaster(); // the AFI edition's main window does not load them
            Dictionary<string, ProductPrivilage> dictMaster = (pstrBuySell ?? string.Empty).Trim().StartsWith("B", StringComparison.OrdinalIgnoreCase)
                ? clsVariables.ProductPrivInstMasterBuy : clsVariables.ProductPrivInstMasterSell;
            string strKey = (pstrInstrument ?? string.Empty).Trim() + ((pstrExch ?? string.Empty).Trim() == "SOR" || (pstrExch ?? string.Empty).Trim() == "ALL" ? "NSE" : (pstrExch ?? string.Empty).Trim());
            ProductPrivilage priv;
            if (dictMaster != null && dictMaster.TryGetValue(strKey, out priv))
            {
                return priv;
            }
            return clsVariables.ProductPrivInstMaster != null && clsVariables.ProductPrivInstMaster.TryGetValue(strKey, out priv) ? priv : new ProductPrivilage();
        }

        /// <summary>
        /// Fills the product combo: with the given privileges when they allow anything (a
        /// non-resident client), else with what the instrument master allows.
        /// </summary>
        public void PopulateProduct(ref ComboBox pcboProduct, ProductPrivilage pPriv, string pstrInstrument, string pstrBuySell, string pstrExch, string pstrClientType = "")
        {
            ProductPrivilage priv = HasAnyPrivilege(pPriv) ? pPriv : MasterPrivilege(pstrInstrument, pstrExch, pstrBuySell);
            string strCurrent = pcboProduct.Text;
            pcboProduct.Items.Clear();
            foreach (KeyValuePair<string, Func<ProductPrivilage, bool>> product in marrProducts)
            {
                if (product.Value(priv) && !(pstrClientType == "NR" && product.Key == "INTRADAY"))
                {
                    pcboProduct.Items.Add(product.Key);
                }
            }
            if (pcboProduct.Items.Contains(strCurrent))
            {
                pcboProduct.Text = strCurrent;
            }
            else if (pcboProduct.Items.Count > 0)
            {
                pcboProduct.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The products of an instrument (both sides) on a segment.
        /// </summary>
        public void PopulateProduct(ref ComboBox pcboProduct, string pstrInstrument, string pstrExchInstrument, string pstrSegment)
        {
            ProductPrivilage priv = MasterPrivilege(pstrExchInstrument, "NSE", "B");
            PopulateProduct(ref pcboProduct, HasAnyPrivilege(priv) ? priv : InitProdPriv_InstMaster("NSE", pstrSegment), pstrInstrument, "B", "NSE");
        }

        /// <summary>
        /// The privileges of a client: the instrument master's, less what a non-resident client
        /// may not do (intraday, margin lending).
        /// </summary>
        public ProductPrivilage InitializeProductPriv(string pstrClientId)
        {
            if (clsVariables.ProductPrivInstMaster.Count == 0) PopulateProdFromInstMaster();
            ProductPrivilage priv = new ProductPrivilage();
            foreach (ProductPrivilage master in (clsVariables.ProductPrivInstMaster ?? new Dictionary<string, ProductPrivilage>()).Values)
            {
                priv.ccPriv |= master.ccPriv; priv.marginPriv |= master.marginPriv; priv.intdayPriv |= master.intdayPriv; priv.coverPriv |= master.coverPriv;
                priv.collsellPriv |= master.collsellPriv; priv.spotPriv |= master.spotPriv; priv.tplus2Priv |= master.tplus2Priv; priv.mlbPriv |= master.mlbPriv;
                priv.pmsPriv |= master.pmsPriv; priv.sipPriv |= master.sipPriv; priv.MarginLendingPriv |= master.MarginLendingPriv;
            }
            if (GetClientType(pstrClientId) == "NR")
            {
                priv.intdayPriv = false;
                priv.MarginLendingPriv = false;
            }
            return priv;
        }

        /// <summary>
        /// What a non-resident client may trade on a segment ("E" equity delivery only; the
        /// derivative segments margin only).
        /// </summary>
        public ProductPrivilage InitializeProductPrivForNRI(string pstrSegment, string pstrExch, string pstrBuySell)
        {
            ProductPrivilage priv = new ProductPrivilage();
            if (SegmentOf(pstrSegment) == "E")
            {
                priv.ccPriv = true;
            }
            else
            {
                priv.marginPriv = true;
            }
            return priv;
        }

        /// <summary>
        /// The privileges the instrument master gives a segment of an exchange.
        /// </summary>
        public ProductPrivilage InitProdPriv_InstMaster(string pstrExch, string pstrSegment)
        {
            ProductPrivilage priv = new ProductPrivilage();
            foreach (KeyValuePair<string, ProductPrivilage> master in clsVariables.ProductPrivInstMaster ?? new Dictionary<string, ProductPrivilage>())
            {
                string strInstrument = master.Key.EndsWith(pstrExch) ? master.Key.Substring(0, master.Key.Length - pstrExch.Length) : null;
                if (strInstrument != null && SegmentOf(strInstrument) == SegmentOf(pstrSegment))
                {
                    priv = master.Value;
                    break;
                }
            }
            return priv;
        }

        /// <summary>
        /// True when the user may trade the segment of the exchange ("E" equity, "D" derivatives,
        /// "F" or "C" currency, "G" or "M" commodities).
        /// </summary>
        public bool returnPrivelege(string pstrExch, string pstrSegment)
        {
            bool blnAllowed;
            string strSegment = (pstrSegment ?? string.Empty).Trim().ToUpperInvariant();
            string strExch = (pstrExch ?? string.Empty).Trim().ToUpperInvariant();
            if (strSegment.StartsWith("E"))
            {
                blnAllowed = strExch == "NSE" ? clsVariables.gblnNSE : clsVariables.gblnBSE;
            }
            else if (strSegment.StartsWith("C") || strSegment == "F")
            {
                blnAllowed = strExch == "NSE" ? clsVariables.gblnNSECdx : clsVariables.gblnBSECdx;
            }
            else if (strSegment.StartsWith("M") || strSegment.StartsWith("G"))
            {
                blnAllowed = strExch == "MCX" ? clsVariables.gblnMCXCmd : clsVariables.gblnNCDEXCmd;
            }
            else
            {
                blnAllowed = strExch == "NSE" ? clsVariables.gblnNSEDrv : clsVariables.gblnBSEDrv;
            }
            return blnAllowed;
        }

        /// <summary>
        /// The segment letter of an instrument as GetSegment gives it: "E" equity, "D" futures and
        /// options, "F" currency, "G" commodities. A one-letter text is taken as the segment itself.
        /// </summary>
        internal static string SegmentOf(string pstrInstrument)
        {
            string strInstrument = (pstrInstrument ?? string.Empty).Trim().ToUpperInvariant();
            if (strInstrument.Length <= 1)
            {
                return strInstrument;
            }
            string strSegment;
            if (clsBALCommon.gobjclsVariable.GetSegment.TryGetValue(strInstrument, out strSegment))
            {
                return strSegment;
            }
            if (strInstrument == "EQUITY" || strInstrument == "EQ" || strInstrument == "EQU")
            {
                return "E";
            }
            return strInstrument.EndsWith("CUR") || strInstrument.EndsWith("IRD") ? "F" : strInstrument.EndsWith("COM") ? "G" : "D";
        }

        /// <summary>
        /// "PRO" and "CLI" where the user may place orders for both, else what his type allows.
        /// </summary>
        public void InitializeProCli(ref ComboBox pcboProCli, string pstrInstrument, string pstrExch = "", bool pblnWithAll = false)
        {
            pcboProCli.Items.Clear();
            if (pblnWithAll)
            {
                pcboProCli.Items.Add("ALL");
            }
            if (clsBALCommon.gobjclsLogin.UserType != 'W')
            {
                pcboProCli.Items.Add("PRO");
            }
            pcboProCli.Items.Add("CLI");
            pcboProCli.SelectedIndex = pcboProCli.Items.Count - 1;
        }

        /// <summary>
        /// Mutual fund privileges of a client on NSE and BSE ("Y"/"N").
        /// </summary>
        public void GetMFPrivForTWSClients(string pstrClientId, out string pstrNSEPriv, out string pstrBSEPriv)
        {
            bool blnClient = ValidateClient(pstrClientId);
            pstrNSEPriv = blnClient && clsVariables.gblnNSE ? "Y" : "N";
            pstrBSEPriv = blnClient && clsVariables.gblnBSE ? "Y" : "N";
        }
        #endregion
    }
}

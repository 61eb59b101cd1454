/*
 * Checks uploaded order fields against the option lists the order screen would offer: each method
 * fills a throwaway ComboBox through the shared clsBALCommon.gobjclsFunction helper, then tests
 * whether the requested value is among its items. ValidateProduct turns a numeric settlement code
 * into its label and asks for the products allowed for it. ValidateSettlementType asks which
 * settlement types the client may use and reports failure through errorCode and errorMessage. Both
 * methods log exceptions instead of throwing and return false. Neither keeps any state between
 * calls.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.MiraVex;
using System;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.DrataVex.BcastLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        private bool ValidateProduct(string product, string instrument, string buySell, string exch, string settlementType)
        {
            bool status = false;
            try
            {
                ComboBox cmb = new ComboBox();
                InteractiveStructure.ProductPrivilage structProductpriv = new InteractiveStructure.ProductPrivilage();

                // NRI product privileges are only built for codes above zero; for other codes the
                // default-constructed structure is passed on.
                if (clsBALCommon.gobjclsFunction.ConvertToInt(settlementType) > 0)
                {
                    structProductpriv = clsBALCommon.gobjclsFunction.InitializeProductPrivForNRI("E", exch, buySell);
                }

                // Turns the numeric code into the label the helper expects, e.g. "3" becomes "NRE
                // PIS"; "0" and any unknown code become an empty string. ValidateSettlementType
                // has the same mapping, so change both together.
                switch (settlementType)
                {
                    case "0":
                        settlementType = string.Empty;
                        break;
                    case "1":
                        settlementType = "NRO PIS";
                        break;
                    case "2":
                        settlementType = "NRO NON-PIS";
                        break;
                    case "3":
                        settlementType = "NRE PIS";
                        break;
                    case "4":
                        settlementType = "NRE NON-PIS";
                        break;
                    default:
                        settlementType = string.Empty;
                        break;
                }

                clsBALCommon.gobjclsFunction.PopulateProduct(ref cmb, structProductpriv, instrument, buySell, exch, settlementType);
                // The product must equal one of the items the helper added; anything else leaves
                // status false.
                if (cmb.Items.Contains(product))
                    status = true;
            }
            catch (Exception ex)
            {
                // A failure is logged as critical and the method returns false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRODCASTLOGS, "UPLOADORDERS", "ValidateProduct", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL);
            }
            return status;
        }

        private bool ValidateSettlementType(string settlementType, string clientId, string buySell, string product, string instrument, string exch, out int errorCode, out string errorMessage)
        {
            ComboBox cmbSettlementType = new ComboBox();
            errorCode = 0;
            bool status = false;
            errorMessage = string.Empty;
            try
            {
              // The returned string also acts as a marker: "NONNRI" means the client is not NRI,
              // and no list of allowed types is expected.
              errorMessage=  clsBALCommon.gobjclsFunction.ShowClientSettlementType(ref cmbSettlementType, clientId, buySell, product, instrument, exch);

                // NRI client with no allowed settlement types: error 15151, and errorMessage keeps
                // the helper's returned text.
                if (!"NONNRI".Equals(errorMessage) && cmbSettlementType.Items.Count == 0)
                {
                   errorCode =15151;
                }
                else if ("NONNRI".Equals(errorMessage))
                {
                    // A non-NRI client only accepts code "0". Any other code, e.g. "2", gives
                    // error 15153.
                    if ("NONNRI".Equals(errorMessage) && "0".Equals(settlementType))
                    {
                        errorMessage = string.Empty;
                        return true;
                    }
                    else
                    {
                        errorCode =15153;
                        errorMessage = "Invalid settlement type for this client.";
                        status = false;
                    }
                }
                else
                {
                    // Same mapping as in ValidateProduct, so the code is compared by its label.
                    switch (settlementType)
                    {
                        case "0":
                            settlementType = string.Empty;
                            break;
                        case "1":
                            settlementType = "NRO PIS";
                            break;
                        case "2":
                            settlementType = "NRO NON-PIS";
                            break;
                        case "3":
                            settlementType = "NRE PIS";
                            break;
                        case "4":
                            settlementType = "NRE NON-PIS";
                            break;
                        default:
                            settlementType = string.Empty;
                            break;
                    }

                    // Code "0" or an unknown code maps to an empty string. It passes only if the
                    // list has an empty item.
                    if (!cmbSettlementType.Items.Contains(settlementType))
                    {
                         errorCode=15152;
                         errorMessage = "Settlement Type not allowed.";
                    }
                    else
                    {
                        errorMessage = string.Empty;
                        status = true;
                    }
                }
                
            }
            catch (Exception ex)
            {
                // After an exception, errorCode and errorMessage keep whatever was set before it,
                // and false is returned.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BRODCASTLOGS, "UPLOADORDERS", "ValidateSettlementType", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL);
            }
            return status;
        }
    }
}

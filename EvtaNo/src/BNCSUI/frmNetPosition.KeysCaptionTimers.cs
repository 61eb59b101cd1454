/*
 * Handles the net position form's keyboard shortcuts, builds its title-bar caption and holds its
 * two timer tick handlers. Ctrl+Tab moves focus and the row selection between the buy and sell
 * spread grids. When either grid flag is set, F1 and F2 hide the open order entry forms and open a
 * BUY or SELL snapshot from the active grid's sheet. The caption is rebuilt from the fields of
 * mobjQuery, so those fields must be set before it is called.
 */
using System;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        /// <summary>
        /// Any exception in here is logged with High criticality and not rethrown, so a failed key
        /// press never reaches the caller.
        /// </summary>
        private void frmNetPosition_KeyDown(object sender, KeyEventArgs e)
        {
            try { 
                // The grid whose first-column cell in its active row is selected gives up the
                // selection. The other grid gets focus and a single-cell selection in column 0 of
                // its own active row.
                if (e.Control == true && e.KeyCode == Keys.Tab)
                {
                    int BuySheetRow = fpBuySpread_Sheet1.ActiveRowIndex;
                    int SellSheetRow = fpSellSpread_Sheet1.ActiveRowIndex;


                    // When neither grid's active-row cell in column 0 is selected, Ctrl+Tab does
                    // nothing.
                    if (fpBuySpread_Sheet1.IsSelected(BuySheetRow, 0) == true)
                    {
                        BuySheetRow = fpBuySpread_Sheet1.ActiveRowIndex;
                        fpBuySpread_Sheet1.ClearSelection();
                        fpSellSpread.Focus();
                        fpSellSpread_Sheet1.AddSelection(SellSheetRow, 0, 1, 1);
                        // The flags are set on every toggle, so they change each time the
                        // selection moves.
                        buySheetSelected = true;
                        sellSheetSelected = false;
                    }
                    else if (fpSellSpread_Sheet1.IsSelected(SellSheetRow, 0) == true)
                    {
                        SellSheetRow = fpSellSpread_Sheet1.ActiveRowIndex;
                        fpSellSpread_Sheet1.ClearSelection();
                        fpBuySpread.Focus();
                        fpBuySpread_Sheet1.AddSelection(BuySheetRow, 0, 1, 1);
                        buySheetSelected = false;
                        sellSheetSelected = true;
                    }
                }
                // snapshot on F1 or F2
                else if (buyGridSelected == true || sellGridSelected == true)
                {
                  
                    // With Shift held, no snapshot opens and nothing is hidden.
                    if (e.Shift == false)
                    {
                        // Each order entry form is hidden only if it exists, and both modify flags
                        // are cleared before the snapshot opens.
                        if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2)
                        {
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.Hide();
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.Hide();
                            }

                            if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.Hide();
                            }

                            clsVariables.gbModCanBuy = false;
                            clsVariables.gbModCanSELL = false;
                        }
                        // If both grid flags are true, the buy grid is used. F1 always asks for a
                        // BUY snapshot and F2 for a SELL snapshot, whichever grid the sheet comes
                        // from.
                        if (buyGridSelected == true)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpBuySpread_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpBuySpread_Sheet1, "SELL");
                            }
                        }
                        else if (sellGridSelected == true)
                        {
                            if (e.KeyCode == Keys.F1)
                            {
                                PopulateSnapshot(fpSellSpread_Sheet1, "BUY");
                            }
                            if (e.KeyCode == Keys.F2)
                            {
                                PopulateSnapshot(fpSellSpread_Sheet1, "SELL");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "frmNetPosition_KeyDown",
                       "frmNetPosition_KeyDown", ex, "", RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High,
                       clsConstantsEnums.EnumRespOutputColor.LogBlackColor, string.Empty, clsConstantsEnums.EnumRequestType.Internal);

            }

        }

        //Function for set Net Position Form Caption
        private void DisplayFormCaption()
        {
            // Each part adds its own leading and trailing spaces, so double spaces between parts
            // are normal. For example, Cumm with no client and no symbol gives "Cummulative Net
            // Position  For All Clients And  For All Securities And  As On ...".
            StringBuilder strFormCaption = new StringBuilder();
            try
            {
                // Any OrderStatusNetPos value other than "Cumm" gives the day caption.
                if (mobjQuery.OrderStatusNetPos == "Cumm")
                    { strFormCaption.Append("Cummulative Net Position "); }
                    else 
                    { strFormCaption.Append("Day's Net Position "); }
                // The OI part is added only when gstrAFI is true. OMSType values other than "ALL"
                // or "OMS" add nothing here.
                if (clsVariables.gstrAFI)
                {
                    if (mobjQuery.OMSType == "ALL")
                    { strFormCaption.Append(" Of All OI and"); }
                    else if (mobjQuery.OMSType == "OMS")
                    { strFormCaption.Append(" For OI Number " + mobjQuery.InternalRefID.ToString() + " And "); }
                }
                // Only an empty ClientID counts as all clients. Otherwise the client's name is
                // looked up and shown after its ID.
                if (mobjQuery.ClientID == string.Empty)
                { strFormCaption.Append(" For All Clients And "); }
                else
                {
                    strFormCaption.Append(" For Client " + mobjQuery.ClientID + " " + clsBALCommon.gobjclsValidation.GetClientname(mobjQuery.ClientID) + " And ");
                }
                // With no symbol under OMS, "For Security " is followed by the empty symbol rather
                // than "All Securities".
                if (mobjQuery.Symbol == string.Empty || mobjQuery.Symbol == null)
                {
                    if (mobjQuery.OMSType == "OMS")
                    { strFormCaption.Append(" For Security " + mobjQuery.Symbol + " And "); }
                    else
                    { strFormCaption.Append(" For All Securities And "); }
                }
                else if (mobjQuery.OMSType == "Non-OMS")
                {
                    strFormCaption.Append(" For Security " + mobjQuery.Symbol + " And ");
                }
                else
                {
                    strFormCaption.Append(" For Security " + mobjQuery.Symbol + " And ");

                }
                // A null, empty or whitespace-only expiry is left out.
                if (mobjQuery.ExpDt != null && mobjQuery.ExpDt.Trim() != string.Empty)
                {
                    strFormCaption.Append(" Expiry date " + mobjQuery.ExpDt + " ");
                }
                // The strike is shown only when it is non-zero and its text is not "-0.01". For
                // example, 0 is skipped and 150 adds " Strike Price 150 ".
                if (mobjQuery.StrikePrice.ToString() != string.Empty)
                {
                    if (mobjQuery.StrikePrice.ToString() != null && mobjQuery.StrikePrice !=0)
                    {                        
                        if (mobjQuery.StrikePrice.ToString() != "-0.01")
                        {
                            strFormCaption.Append(" Strike Price " + mobjQuery.StrikePrice.ToString() + " ");
                        }
                    }
                }
                // An empty, null or "XX" option type is left out.
                if (mobjQuery.OptType != string.Empty && mobjQuery.OptType != null && mobjQuery.OptType != "XX")
                {
                    strFormCaption.Append("Option Type " + mobjQuery.OptType + " ");
                }
                // The date is the current local date when the caption is built, formatted as
                // day-abbreviated month-year.
                strFormCaption.Append(" As On " + DateTime.Now.ToString("dd-MMM-yyyy") + " For Exchange " + mobjQuery.Exchange);
                this.Text = strFormCaption.ToString();
            }
            catch(Exception Ex)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.Error, "frmNetPosition-DisplayFormCaption", string.Empty, Ex, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.High, RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.LogBlackColor, string.Empty, RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Internal);

            }


        }    

        /// <summary>
        /// Ticks of this timer run no code in this handler.
        /// </summary>
        private void tmNepositionRefresh_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ticks of this timer also run no code in this handler.
        /// </summary>
        private void tmrNetPositionFirstRe_Tick(object sender, EventArgs e)
        {
        }

    }
}

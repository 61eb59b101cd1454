/*
 * Fills the trade filter controls. PopulateDate loads the date combo with today and the three days
 * before it as text and selects today. PopulateTime sets both time pickers from _defaultTime. Each
 * method logs any exception as critical instead of rethrowing it.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Net.Sockets;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Xml.XPath;

namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone : Form
    {
        /// <summary>
        /// Fill Dates (3)
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void PopulateDate()
        {
            try
            {
                // Detaching the data source first lets the items be cleared and added by hand.
                cboDate.DataSource = null;
                cboDate.Items.Clear();

                // Formatting to text and parsing it back drops the time of day, leaving midnight.
                DateTime todaysDate = Convert.ToDateTime(DateTime.Now.ToString("dd MMM yyyy"));
                int offset = 0;

                // Offset runs 0, 1, 2, 3 across the four passes, because the else branch adds 0
                // and then 1.
                for (int iCount = 0; iCount < 4; iCount++)
                {
                    if (iCount > 1)
                    {
                        offset = offset + 1;
                    }
                    else
                    {
                        offset = offset + iCount;
                    }

                    DateTime dateN = todaysDate.AddDays(-offset);
                    string month = dateN.ToString("dd MMM yyyy");

                    // Characters 3 to 5 of the formatted text are the abbreviated month,
                    // upper-cased. The day is written without a leading zero, so day 5 shows as 5.
                    month = month.Substring(3, 3).ToUpper();
                    cboDate.Items.Add(dateN.Day.ToString() + " " + month + " " + dateN.Year.ToString());
                }

                // Index 0 is today.
                cboDate.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eSURREQFLOWLOG, "frmTradesDone", "PopulateDate", ex, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRED);
            }

        }


        /// <summary>
        /// Fill From Time & To Time
        /// </summary>
        /// <remarks>
        /// </remarks>
        private void PopulateTime()
        {
            try
            {
                // If _defaultTime cannot be parsed, the exception also skips the from-time picker
                // and is only logged.
                dtpPTToTime.Value = Convert.ToDateTime(_defaultTime);
                dtpPTFromTime.Value = Convert.ToDateTime(_defaultTime);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.eSURREQFLOWLOG, "frmTradesDone", "PopulateTime", ex, "", clsConstantsEnums.EnumCriticality.eCRITICAL, clsConstantsEnums.EnumRespOutputColor.eRED);
            }
        }
    }
}

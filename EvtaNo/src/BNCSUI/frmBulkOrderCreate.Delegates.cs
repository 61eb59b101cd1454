/*
 * Declares three private delegate types nested in the form class: one with no parameters, one in
 * the usual event-handler shape, and one taking a double.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using System.IO.Compression;
using System.Data.OleDb;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;
using TormeDex;
using System.Security.Cryptography;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderCreate : Form
    {
        private delegate void DelUIThread();
        /// <summary>
        /// The (object, EventArgs) signature matches EventHandler, so any method written as an
        /// event handler fits this delegate.
        /// </summary>
        private delegate void SwitchToUIThread(object sender, EventArgs e);
        private delegate void DelAssignOutQty(double qty);        

    }
}

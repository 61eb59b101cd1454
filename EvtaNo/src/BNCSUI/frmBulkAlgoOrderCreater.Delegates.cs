/*
 * Adds to the bulk algo order form one static object field and a private delegate type that takes
 * a byte array.
 */
using RaldeVia.MiraVex;
using TormeDex;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using TormeDex;
using RKLib.ExportData;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO.Compression;

#pragma warning disable CS0105,CS0108,CS0109,CS0162,CS0219,CS0414,CS0616,CS0618,CS1030,CS1570,CS1573,CS1587,CS1589,CS1590,CS1591,CS1712
namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// Static, so every instance of this form shares this one object; it carries no data of its
        /// own.
        /// </summary>
        private static object bulkalgoThread = new object();

        /// <summary>
        /// Any method that takes one byte array and returns nothing matches this delegate type.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] bytes);


    }
}

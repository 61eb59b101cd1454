using MiraVex;
using MiraVex.BLEntity;
using MiraVex.BLEntityCollection;
using MiraVex.BLLogicLayer;
using MiraVex.DataAccessLayerMsSql;
using MiraVex.Resource;
using BNCSComponentLayer.ExtendedControl;
using BNCSComponentLayer.XBRLGenerator;
using BNCSDataAccessLayer.msSqlAccessLayer;
using BNCSExtendedControls;
using BNCSExtendedControls.BNCSPasswordDialog;
using TormeDex;
using EvtaNo.BNCSUI;
using RaldeVia.DrataVex.BNCSOrsSocket.BIN_OrderRequest.BNCSOrsOrderRequestCollection;
using BNCSSecuritiesTranding.BNCSComponentLayer.BNCSOrsSocket;
using BNCSSecuritiesTranding.BNCSComponentLayer.BNCSOrsSocket.BNCSOrderRejetion;
using BNCSSecuritiesTranding.BNCSComponentLayer.BNCSOrsSocket.OrderEntryValidation;
using BNCSSecuritiesTranding.BNCSComponentLayer.BNCSOrsSocket.OrsDataStructure;
using BNCSSecuritiesTranding.BNCSComponentLayer.BNCSOrsSocket.OrsVSHLibrary;
using BNCSSecuritiesTranding.BNCSMarketWatch;
using BNCSSecuritiesTranding.BNCSMarketWatch.GlobalDictionaryForMarketWatch;
using BNCSSecuritiesTranding.BNCSMarketWatch.RegisterationLogic;
using BNCSSecuritiesTranding.BNCSMarketWatch.Rules;
using BNCSSecuritiesTranding.BNCSMarketWatch.Structures;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.AlgoDataEntity;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.ExchangePreferenceDialog;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.ExchangePreferenceDialog.AlgoOrder;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.MultipleMDGControl.DealingPad.AlgoOrder;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.MultipleMDGControl.DealingPad.BasketOrder;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.MultipleMDGControl.DealingPad.MTFTIFilter;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.Profile;
using BNCSSecuritiesTranding.BNCSOMSProduct.ExchangeGridControl.RegulatoryPenal;
using BNCSSecuritiesTranding.BNCSOMSProduct.GTCGTC.AutoAdjustment;
using BNCSSecuritiesTranding.BNCSUI;
using BNCSSecuritiesTranding.BNCSUI.LinkGridStyleDataEntity;
using BNCSSecuritiesTranding.Common;
using BNCSSecuritiesTranding.Common.Logging;
using BNCSSecuritiesTranding.Common.ModifyGtcGfd;
using BNCSSecuritiesTranding.Profile.CurrentUserProfile;
using BNCSSecuritiesTranding.Profile.DialogProfile;
using BNCSSecuritiesTranding.Risk;
using BNCSSecuritiesTranding.Risk.Reuters;
using BNCSSecuritiesTranding.Risk.Stirp;
using BNCSSecuritiesTranding.Risk.Structures;
using BNCSSecuritiesTranding.Risk.VaR;
using BNCSSecuritiesTranding.Risk.VaR.RAARAP;
using BNCSSecuritiesTranding.Risk.VaR.VaRRestriction;
using BNCSSecuritiesTranding.Risk.XMLDeser;
using BNCSSecuritiesTranding.SearchRelatedClasses;
using BNCSSecuritiesTranding.WorkStationCommon;
using BNCSSecuritiesTranding.WorkstationService;
using BNCSXBRLGenerator.BLL;
using BNCSXBRLGenerator.BLL.XBRLValidations.OperationalPermission;
using BNCSXBRLGenerator.CTCLCATF.EntityLayer;
using BNCSXBRLGenerator.CTCLCATF.LogicLayer;
using CustomControl;
using InteractiveStructLib;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using OIHandler;
using Owf.Controls;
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
        /// A single static instance, so every open bulk algo form shares this one lock object
        /// rather than each form locking on its own. Because it is readonly in practice but not
        /// declared so, reassigning it would let threads that already hold the old object run
        /// alongside threads locking the new one. It is created once when the type is first used
        /// and is never null afterwards.
        /// </summary>
        private static object bulkalgoThread = new object();

        /// <summary>
        /// The signature matches a handler that takes the raw received bytes, so it can be passed
        /// to Control.Invoke or BeginInvoke to move that data onto the form's UI thread. Windows
        /// Forms controls may only be touched from the thread that created them, and calling them
        /// directly from a background thread raises a cross-thread exception when debugging. The
        /// byte array is handed over as a reference, not copied, so the sender should not reuse the
        /// buffer until the handler has run.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] bytes);


    }
}

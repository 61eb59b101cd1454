using MiraVex;
using BNCSComponentLayer.BNCSOrsSocket;
using RaldeVia.MiraVex.Commodity.Orders;
using RaldeVia.MiraVex.Property;
using RaldeVia.MiraVex.Stock.Orders;
using RaldeVia.DrataVex.BNCSOrsSocket;
using EvtaNo.BNCSUI.Commodity.CommodityOrder;
using EvtaNo.BNCSUI.SecurityLookUp;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using GrapeCity.Spreadsheet;
using RKLib.ExportData;
using System.Collections.Generic;
using System.Windows.Forms;
using WS.MiraVex.Security;
using WS.MiraVex.Security.Orders;
using WS.BNCSComponentLayer.BNCSOrsSocket;
using WS.BNCSComponentLayer.BroadcastLib;
using WS.BNCSComponentLayer.ExtendedControls;
using WS.BNCSDataAccessLayer;
using WS.BNCSDataAccessLayer.Commodity.Orders;
using WS.BNCSDataAccessLayer.DAO;
using WS.BNCSDataAccessLayer.Security;
using WS.BNCSDataAccessLayer.Security.Orders;
using WS.TormeDex;
using WS.TormeDexConstantLib;

namespace EvtaNo.BNCSUI {
    public partial class frmCoverOpenPositions : Form {
        #region Nested type: strctbwArguments

        /// <summary>
        /// Carries both the grid rows and the sheet into one background-job argument. This is a
        /// struct, so the copy shares the same list and sheet references, and changes to either are
        /// seen by the window.
        /// </summary>
        private struct strctbwArguments {
            public List<int> clistRowsToSend;
            public SheetView fpSheet;
        }

        #endregion

        #region Nested type: ORSResp

        /// <summary>
        /// Has the same shape as the order-server reply handler, so a reply can be passed as a
        /// delegate instance.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        #endregion

        #region Nested type: PopulateOpenCoverPositionResp

        /// <summary>
        /// Takes the raw open-position bytes as a single argument.
        /// </summary>
        private delegate void PopulateOpenCoverPositionResp(byte[] pOpenPos);

        #endregion
    }
}

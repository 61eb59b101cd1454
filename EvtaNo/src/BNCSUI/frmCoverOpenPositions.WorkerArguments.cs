/*
 * Declares two private nested helpers for the form: a value type pairing a list of row indices
 * with a spreadsheet sheet, and a delegate type for methods that take a byte array.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using RKLib.ExportData;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI {
    public partial class frmCoverOpenPositions : Form {
        #region Nested type: strctbwArguments

        /// <summary>
        /// As a struct it is copied when passed by value, but the list and sheet inside still refer
        /// to the caller's objects.
        /// </summary>
        private struct strctbwArguments {
            public List<int> clistRowsToSend;
            public SheetView fpSheet;
        }

        #endregion

        #region Nested type: ORSResp

        /// <summary>
        /// Any void method taking one byte array can be wrapped in this delegate and invoked
        /// through it.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        #endregion

        #region Nested type: PopulateOpenCoverPositionResp


        #endregion
    }
}

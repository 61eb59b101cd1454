/*
 * Declares the Excel real-time data COM contracts so managed code can use them: IRtdServer is the
 * server Excel starts, feeds topics and polls, and IRTDUpdateEvent is the callback it passes in at
 * ServerStart.
 */
using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    [ComImport, Guid("EC0E6191-DB51-11D3-8F3E-00C04F3651B8")]
    public interface IRtdServer
    {
        [DispId(10)]
        int ServerStart([In, MarshalAs(UnmanagedType.Interface)] IRTDUpdateEvent CallbackObject);

        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object ConnectData([In] int TopicID, [In] ref Array Strings, [In, Out] ref bool GetNewValues);

        /// <summary>
        /// TopicCount is also passed by reference, so the server writes back how many topics the
        /// returned array covers.
        /// </summary>
        [DispId(12)]
        Array RefreshData([In, Out] ref int TopicCount);

        [DispId(13)]
        void DisconnectData([In] int TopicID);

        [DispId(14)]
        int Heartbeat();

        [DispId(15)]
        void ServerTerminate();
    }

    [ComImport, Guid("A43788C1-D91B-11D3-8F39-00C04F3651B8")]
    public interface IRTDUpdateEvent
    {
        [DispId(10)]
        void UpdateNotify();
    }
}

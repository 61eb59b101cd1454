/*
 * Socket contract used by the socket layers, which Winsock implements. Data is not passed with
 * DataArrival; the handler calls Get, which in Winsock returns a byte[] or null.
 */
namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    /// <summary>
    /// What the socket layers use of a Winsock, with the handler types of its events.
    /// </summary>
    public interface IWinsock
    {
        delegate void ConnectedEventHandler(object sender, WinsockConnectedEventArgs e);
        delegate void DisconnectedEventHandler(object sender, System.EventArgs e);
        delegate void DataArrivalEventHandler(object sender, WinsockDataArrivalEventArgs e);
        delegate void ErrorReceivedEventHandler(object sender, WinsockErrorReceivedEventArgs e);
        delegate void SendCompleteEventHandler(object sender, WinsockSendEventArgs e);

        event ConnectedEventHandler Connected;
        event DisconnectedEventHandler Disconnected;
        event DataArrivalEventHandler DataArrival;
        event ErrorReceivedEventHandler ErrorReceived;
        event SendCompleteEventHandler SendComplete;

        /// <summary>
        /// Uses one value for each alias in WinsockStates.
        /// </summary>
        WinsockStates State { get; }
        void Connect();
        void Close();
        void Send(object data);
        object Get();
    }
}

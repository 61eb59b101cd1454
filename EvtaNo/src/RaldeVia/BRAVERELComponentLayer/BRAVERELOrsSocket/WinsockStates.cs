namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    /// <summary>
    /// The state of a Winsock. The callers name one state by several names (Connected,
    /// sckConnected, WINSOCKSENNAX_STATE_CONNECTED ...), so those names share one value.
    /// </summary>
    public enum WinsockStates
    {
        /// <summary>Closed by Close().</summary>
        Closed = 0,
        /// <summary>Never connected, disposed, or the server ended the connection.</summary>
        Disconnected = 1,
        sckResolvingHost = 2,
        DNSResolvedSuccessfully = 3,
        Connecting = 4,
        Connected = 5,
        closing = 6,
        /// <summary>Connecting, sending or receiving failed (ErrorReceived told of it).</summary>
        Error = 7,

        sckClosed = Closed,
        sckConnecting = Connecting,
        sckConnected = Connected,
        WINSOCKSENNAX_STATE_CLOSED = Closed,
        WINSOCKSENNAX_STATE_DEAD = Disconnected,
        WINSOCKSENNAX_STATE_CONNECTING = Connecting,
        WINSOCKSENNAX_STATE_CONNECTED = Connected
    }
}

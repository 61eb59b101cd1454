/*
 * Event data with no members; DataArrival means Get has a block waiting.
 */
using System;

namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    public class WinsockDataArrivalEventArgs : EventArgs
    {
    }
}

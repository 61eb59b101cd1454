/*
 * Event data with no members; Winsock raises Connected with it.
 */
using System;

namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    public class WinsockConnectedEventArgs : EventArgs
    {
    }
}

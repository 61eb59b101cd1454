/*
 * Event data with no members, raised after a successful Send.
 */
using System;

namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    public class WinsockSendEventArgs : EventArgs
    {
    }
}

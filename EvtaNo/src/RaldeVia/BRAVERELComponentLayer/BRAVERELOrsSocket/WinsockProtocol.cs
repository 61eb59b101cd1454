/*
 * Chooses a stream (Tcp) or datagram (Udp) socket in Winsock.Connect.
 */
namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    public enum WinsockProtocol
    {
        Tcp,
        Udp
    }
}

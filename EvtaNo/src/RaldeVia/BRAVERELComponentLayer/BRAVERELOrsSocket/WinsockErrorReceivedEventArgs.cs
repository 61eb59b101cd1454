using System;
using System.Net.Sockets;

namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    /// <summary>
    /// A failed connect, send or receive. For a socket error Message is the error's name
    /// (ConnectionRefused, TimedOut ...), ErrorCode its number and Details its text; for any other
    /// failure Message and Details are the exception's text and ErrorCode is 0.
    /// </summary>
    public class WinsockErrorReceivedEventArgs : EventArgs
    {
        public WinsockErrorReceivedEventArgs(Exception pobjException)
        {
            SocketException lobjSocketException = pobjException as SocketException;
            Message = lobjSocketException == null ? pobjException.Message : lobjSocketException.SocketErrorCode.ToString();
            Details = pobjException.Message;
            ErrorCode = lobjSocketException == null ? 0 : lobjSocketException.ErrorCode;
        }

        public string Message { get; private set; }
        public string Details { get; private set; }
        public int ErrorCode { get; private set; }
    }
}

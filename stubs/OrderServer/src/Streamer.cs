// The stand-in's streamer: it listens on StreamerPort (the port its logon reply names) and frames and answers its
// clients' requests as the relay's, from the same table. A client logs in (-1452 -> -1453, the connect response the
// workstation reads as BTP_INT_CONNECT_RSP; user and password checked as at the logon, a refusal answered as
// BTP_INT_ERROR_ON_CONNECT_RSP with ErrorId 1 and the text in the log), registers and unregisters tokens of an
// exchange (single -1454/-1455 -> -1464/-1465, market by price -1459/-1460 -> -1469/-1470, bulk -20536/-20537 ->
// -1466/-1467) and gets, for each token it registered, the security's broadcast packet (Broadcast.cs) behind a
// -20196 header (INT_TCP_UDP_RESP_HEADER: sequence number, length, code): at once, with each broadcast and
// whenever the security changes. The login carries the session keys of the client's logon, RSA-encrypted with the
// public key (PublicKey.pem) as text of the default encoding; the streamer reads them with the private key
// (PrivateKey.xml) and encrypts all it sends to that client with them, as the client decrypts it (AES, zero IV, PKCS7).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] StreamerRows =
        {
            Row.Of<BROADCAST_STREAMER_LOGIN, INT_RESP_HEADER>(TC_INT_BROADCAST_STREAMER_LOGIN, TC_INT_BROADCAST_STREAMER_LOGIN_RESPONSE, StreamerLogin),
            Row.Of<STREAMER_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_STREAMER_TOKEN_REG_REQ, TC_INT_STREAMER_TOKEN_REG_RESP, (c, q, r) => Register(c, q.IntReqHeader, r, true, q.TokenId)),
            Row.Of<STREAMER_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_STREAMER_TOKEN_UNREG_REQ, TC_INT_STREAMER_TOKEN_UNREG_RESP, (c, q, r) => Register(c, q.IntReqHeader, r, false, q.TokenId)),
            Row.Of<STREAMER_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_MBP_TOKEN_REG_REQ, TC_INT_MBP_TOKEN_REG_RESP, (c, q, r) => Register(c, q.IntReqHeader, r, true, q.TokenId)),
            Row.Of<STREAMER_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_MBP_TOKEN_UNREG_REQ, TC_INT_MBP_TOKEN_UNREG_RESP, (c, q, r) => Register(c, q.IntReqHeader, r, false, q.TokenId)),
            Row.Of<STREAMER_BULK_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_STREAMER_TOKEN_BULK_REG_REQ, TC_INT_STREAMER_BULK_TOKEN_REG_RESP,
                (c, q, r) => Register(c, q.IntReqHeader, r, true, q.Sub_Tokens.Take(q.NoOfToken).Select(t => t.TokenId1).ToArray())),
            Row.Of<STREAMER_BULK_TOKEN_REG_UNREG, INT_RESP_HEADER>(TC_INT_STREAMER_TOKEN_BULK_UNREG_REQ, TC_INT_STREAMER_BULK_TOKEN_UNREG_RESP,
                (c, q, r) => Register(c, q.IntReqHeader, r, false, q.Sub_Tokens.Take(q.NoOfToken).Select(t => t.TokenId1).ToArray())),
        };

        TcpListener mobjStreamer;
        /// <summary>The securities each logged-in streamer client registered.</summary>
        readonly Dictionary<Connection, HashSet<Security>> mobjStreams = new Dictionary<Connection, HashSet<Security>>();
        int mintStreamSeqNo;

        void StartStreamer()
        {
            mobjStreamer = new TcpListener(IPAddress.Parse(Setting("Host")), int.Parse(Setting("StreamerPort")));
            mobjStreamer.Start();
            // the port it listens on (a free one for 0), as the logon reply names it
            Settings.SetAttributeValue("StreamerPort", ((IPEndPoint)mobjStreamer.LocalEndpoint).Port);
            new Thread(() => Accept(mobjStreamer, false)) { IsBackground = true }.Start();
        }

        void StopStreamer()
        {
            mobjStreamer.Stop();
        }

        /// <summary>The streamer's login: the user's password as the logon checks it.</summary>
        static object StreamerLogin(Connection c, BROADCAST_STREAMER_LOGIN request, INT_RESP_HEADER reply)
        {
            c.SessionKeys = c.Server.SessionKeys(request.sessionKey);
            string refusal = c.Server.Refusal(request.UserId.ToString(), Text(request.encryp_pwd));
            if (refusal != null)
            {
                Console.WriteLine("streamer login refused: " + refusal);
                reply.ErrorId = 1;
                reply.MsgCode = (short)BTP_INT_ERROR_ON_CONNECT_RSP;
                return reply;
            }
            lock (c.Server.mobjStreams)
            {
                c.Server.mobjStreams[c] = new HashSet<Security>();
            }
            return reply;
        }

        /// <summary>The session keys (Key1, Key2, Key3) from a login's session key: the RSA text, one byte a character in
        /// the default encoding, read with the private key. Null (and the client's messages go unencrypted) when it does
        /// not read: under Mono the client's marshaller ends the text at its first NUL character.</summary>
        byte[] SessionKeys(char[] text)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                try
                {
                    rsa.FromXmlString(File.ReadAllText(DataFile("PrivateKey.xml")));
                    return rsa.Decrypt(Encoding.Default.GetBytes(text).Take(rsa.KeySize / 8).ToArray(), false).Concat(new byte[24]).Take(24).ToArray();
                }
                catch (CryptographicException)
                {
                    Console.WriteLine("streamer login: the session key does not read with the private key; sent unencrypted");
                    return null;
                }
            }
        }

        /// <summary>A message encrypted with a client's session keys. The client's socket cuts what arrives at the length
        /// field (offset 4) of the encrypted bytes, so the message's sequence number (its first field) is counted on until
        /// that field of the cipher text reads a length that the message, filled up with zeros (where the client's parse
        /// stops), can be encrypted to.</summary>
        public byte[] Seal(byte[] message, byte[] keys)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = keys;
                aes.IV = new byte[16];
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                byte[] plain = (byte[])message.Clone(), block = new byte[16];
                using (ICryptoTransform first = aes.CreateEncryptor())
                {
                    for (int seqNo = BitConverter.ToInt32(plain, 0); ; seqNo++)
                    {
                        BitConverter.GetBytes(seqNo).CopyTo(plain, 0);
                        first.TransformBlock(plain, 0, 16, block, 0);
                        int length = Short(block, 4);
                        if (length % 16 == 0 && length - 16 >= plain.Length && length - 16 <= plain.Length + 4096)
                        {
                            Array.Resize(ref plain, length - 16);
                            break;
                        }
                    }
                }
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform all = aes.CreateEncryptor())
                {
                    return all.TransformFinalBlock(plain, 0, plain.Length);
                }
            }
        }

        /// <summary>Registers or unregisters tokens of the header's exchange; a registered one is streamed at once.
        /// Before the login, or for a token not in the masters, the reply carries ErrorId 1.</summary>
        static object Register(Connection c, INT_REQUEST_HEADER header, INT_RESP_HEADER reply, bool add, params int[] tokens)
        {
            Server s = c.Server;
            Security[] securities = tokens.Select(t => s.Find(Text(header.ExcgId), t.ToString())).ToArray();
            lock (s.mobjStreams)
            {
                HashSet<Security> registered;
                if (!s.mobjStreams.TryGetValue(c, out registered) || securities.Contains(null))
                {
                    reply.ErrorId = 1;
                    return reply;
                }
                foreach (Security security in securities)
                {
                    if (add)
                    {
                        registered.Add(security);
                    }
                    else
                    {
                        registered.Remove(security);
                    }
                }
            }
            c.Send(reply);
            foreach (Security security in securities.Where(x => add))
            {
                s.Stream(security, s.Packet(s.Quote(security)));
            }
            return null;
        }

        /// <summary>A security's broadcast packet to the streamer clients that registered it; a client that has gone is
        /// dropped.</summary>
        void Stream(Security security, byte[] packet)
        {
            Connection[] clients;
            lock (mobjStreams)
            {
                clients = mobjStreams.Where(p => p.Value.Contains(security)).Select(p => p.Key).ToArray();
            }
            if (packet == null || clients.Length == 0)
            {
                return;
            }
            INT_TCP_UDP_RESP_HEADER header = new INT_TCP_UDP_RESP_HEADER
            {
                SeqNo = Interlocked.Increment(ref mintStreamSeqNo), MsgLength = (short)(8 + packet.Length), MsgCode = (short)MtchMvmnt
            };
            byte[] message = Bytes(header).Concat(packet).ToArray();
            foreach (Connection client in clients)
            {
                try
                {
                    client.Send(message);
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    lock (mobjStreams)
                    {
                        mobjStreams.Remove(client);
                    }
                }
            }
        }
    }
}

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        /// <summary>
        /// Exchange and segment the order server connection logs on for (LoginExch, LoginSegment).
        /// </summary>
        public void SetORSConnectionParameter(string pstrExch, string pstrSegment)
        {
            clsBALCommon.gobjclsVariable.LoginExch = pstrExch;
            clsBALCommon.gobjclsVariable.LoginSegment = pstrSegment;
        }

        /// <summary>
        /// Checks the proxy settings before the logon request is built. An invalid port returns
        /// false with LogonMessage set; a server name that does not resolve leaves
        /// ProxyServerAddress null, which the logon form reports as EMPTY_DNS.
        /// </summary>
        public bool CheckTWSComponents()
        {
            if (clsBALCommon.gobjclsVariable.ProxyPort <= IPEndPoint.MinPort || clsBALCommon.gobjclsVariable.ProxyPort > IPEndPoint.MaxPort)
            {
                clsBALCommon.gobjclsVariable.LogonMessage = "INVALID_PORT_NO";
                return false;
            }
            try
            {
                if (Dns.GetHostAddresses(clsBALCommon.gobjclsVariable.ProxyServerAddress).Length == 0)
                {
                    clsBALCommon.gobjclsVariable.ProxyServerAddress = null;
                }
            }
            catch (Exception)
            {
                clsBALCommon.gobjclsVariable.ProxyServerAddress = null;
            }
            return true;
        }

        /// <summary>
        /// Builds the streamer logon request (TC_INT_BROADCAST_STREAMER_LOGIN) from the signed-in
        /// user and the session key sent with the proxy logon.
        /// </summary>
        public byte[] ValidateStreamer()
        {
            BROADCAST_STREAMER_LOGIN structStreamerLogin = default(BROADCAST_STREAMER_LOGIN);
            structStreamerLogin.IntReqHeader.SeqNo = 0;
            structStreamerLogin.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_BROADCAST_STREAMER_LOGIN;
            structStreamerLogin.IntReqHeader.MsgLength = (short)Marshal.SizeOf(structStreamerLogin);
            structStreamerLogin.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            structStreamerLogin.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(UserType).ToCharArray();
            structStreamerLogin.IntReqHeader.ExcgId = "ALL".PadRight(6).ToCharArray();
            structStreamerLogin.IntReqHeader.Segment = "A".ToCharArray();
            structStreamerLogin.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            structStreamerLogin.usertype = Convert.ToInt16(UserType);
            structStreamerLogin.Pwd = "".PadRight(SEM_MW_TM_DRV_LIMIT).ToCharArray();
            structStreamerLogin.encryp_pwd = clsBALCommon.gobjclsVariable.LoginEncryptPassword.PadRight(SEM_MW_TM_DRV_LIMIT).ToCharArray();
            structStreamerLogin.sessionKey = Encoding.Default.GetString(clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc).PadRight(256).ToCharArray();
            structStreamerLogin.Twiddle();
            return clsBALCommon.RawSerialize(structStreamerLogin);
        }
    }
}

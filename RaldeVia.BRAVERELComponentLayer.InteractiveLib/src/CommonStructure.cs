using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region Speedex Password Change
    /// <summary>
    /// This Structure is used for request to Forcefully change of password 
    /// and also to generate new password.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SPEEDEX_PASSWD_CHANGE_REQ
    {
        /// <summary>
        /// With Pack = 4 the header marshals to 20 bytes: 4+2+2, then 6 chars, 2 bytes of padding,
        /// 4, 1 and 1.
        /// </summary>
        public INT_REQUEST_HEADER intReqHeader;
        /// <summary>
        /// Char arrays marshal as one byte per char under the default ANSI charset, so each
        /// SizeConst is a byte count.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LOGINID_LEN)]
        public char[] LoginId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.SKEY_LEN)]
        public char[] sessionKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.PASSWORD_LEN_SPEEDEX)]
        public char[] OldPwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.PASSWORD_LEN_SPEEDEX)]
        public char[] NewPwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.const_cReserved1)]
        public char[] Reserved;

        /// <summary>
        /// Only the header is swapped, because every other field here is a char array and has no
        /// byte order.
        /// </summary>
        public SPEEDEX_PASSWD_CHANGE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // Twiddle is called on a copy and its result is discarded, yet mutating the field
            // works because intReqHeader is a field and the call acts on it in place.
            this.intReqHeader.Twiddle();

            return this;
        }
    }

    #endregion

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct PASSWD_CHANGE_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.PASSWORD_LEN_SPEEDEX)]
        public char[] OldPwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.PASSWORD_LEN_SPEEDEX)]
        public char[] NewPwd;
        public PASSWD_CHANGE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.intReqHeader.Twiddle();
            return this;
        }
    }

    /// <summary>
    /// No StructLayout attribute, so the default sequential layout with natural packing applies,
    /// not Pack = 4.
    /// </summary>
    public struct PASSWD_CHANGE_RESP
    {
        public INT_RESP_HEADER intRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.ERROR_MESSAGE_LEN)]
        public char[] Message;

        public PASSWD_CHANGE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.intRespHeader.Twiddle();
            return this;
        }
    }

    #region Common Structures
    /// <summary>
    /// This is the Common Request Header
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_REQUEST_HEADER
    {
        public int SeqNo;
        public short MsgLength;
        public short InternalTransCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.EXCH_LEN)]
        public char[] ExcgId;
        public int UserIdOrLogPktId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LEN_ONE)]
        public char[] UserTypeOrLogInfoType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LEN_ONE)]
        public char[] Segment;

        /// <summary>
        /// Twiddle flips the order on each call, so calling it twice restores host order; call it
        /// once per send.
        /// </summary>
        public INT_REQUEST_HEADER Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // HostToNetworkOrder and NetworkToHostOrder do the same swap, so this one method
            // serves both send and receive.
            this.SeqNo = IPAddress.HostToNetworkOrder(this.SeqNo);
            this.MsgLength = IPAddress.HostToNetworkOrder(this.MsgLength);
            this.InternalTransCode = IPAddress.HostToNetworkOrder(this.InternalTransCode);
            this.UserIdOrLogPktId = IPAddress.HostToNetworkOrder(this.UserIdOrLogPktId);

            return this;
        }
    }

    /// <summary>
    /// With Pack = 4 a trailing single char is followed by padding up to a multiple of 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct ALERT_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfAlerts;
        /// <summary>
        /// A plain char field, not a ByValArray, marshals as one byte under the default charset.
        /// </summary>
        public char AlertStatus;

        public ALERT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntRespHeader.Twiddle();
            // Swapping before or after the header gives the same result, because each field is
            // swapped on its own.
            this.NoOfAlerts = IPAddress.NetworkToHostOrder(this.NoOfAlerts);
            return this;
        }
    }
    #endregion

    /// <summary>
    /// This is the structure used for Login
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct MS_VBTOUNIX_LOGON_REQ
    {
        /// <summary>
        /// The header's ExcgId and Segment are separate from the longer ExcgId and Segment fields
        /// that follow it.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public int UserId;
        public short UserType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.EXCHLENRETAIL)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LEN_SIX)]
        public char[] Segment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.PASSWORD_LEN)]
        public char[] Pwd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.SKEY_LEN)]
        public char[] SessionKey;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LEN_ONE)]
        public char[] AutoReConnect;

        public MS_VBTOUNIX_LOGON_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            this.IntReqHeader.Twiddle();
            // UserId and UserType are swapped after the header, because they are numeric fields
            // outside it.
            this.UserId = IPAddress.HostToNetworkOrder(this.UserId);
            this.UserType = IPAddress.HostToNetworkOrder(this.UserType);

            return this;
        }
    }

    #region 5.11 PASSWD_CHNG_VALID_REQ
    /* This Command is used to  Validate whether the password can be changed. This is
     * forcefully*/

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct PASSWD_CHNG_VALID_RESP
    {
        public INT_RESP_HEADER intRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = ConstantVariables.LEN_ONE)]
        public char[] PwdChngAllowed;
        public PASSWD_CHNG_VALID_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            this.intRespHeader.Twiddle();
            return this;
        }
    }
    #endregion
}

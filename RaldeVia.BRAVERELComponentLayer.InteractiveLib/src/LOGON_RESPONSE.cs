using System;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Consists of the Combined fields which are verified during the Login time.
    /// Will act as a Container object for all the fields received after Login response.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct LOGON_RESPONSE
    {
        /// <summary>
        /// OWS Header - contains Reply code of the Login acceptance status.  
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// System's Date and Time
        /// </summary>
        public INT_TIMESTAMP SysDateTime;

        /// <summary>
        /// User Id
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] um_em_entity_id;

        ///<summary>
        /// Type of the User
        /// </summary>
        public char um_user_type;

        /// <summary>
        /// Equity Date
        /// </summary>
        public INT_TIMESTAMP cm_equ_date;

        /// <summary>
        /// Derivatives Date
        /// </summary>
        public INT_TIMESTAMP cm_drv_date;

        /// <summary>
        /// Currency Derivative Date
        /// </summary>
        public INT_TIMESTAMP cm_cdx_date;

        /// <summary>
        /// MF Date
        /// </summary>
        public INT_TIMESTAMP cm_mf_date;

        /// <summary>
        /// Trading Date
        /// </summary>
        public INT_TIMESTAMP cm_trade_date;

        /// <summary>
        /// Last Password Changed Date
        /// </summary>
        public INT_TIMESTAMP um_last_passwd_chng_date;

        /// <summary>
        /// Last Logoff Time
        /// </summary>
        public INT_TIMESTAMP um_Last_Logoff_Time;

        /// <summary>
        /// Last Login Time
        /// </summary>
        public INT_TIMESTAMP um_Last_Login_Time;

        /// <summary>
        /// Password to Change
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] um_new_pwd;

        /// <summary>
        /// LDB pwd
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] um_ldb_pwd;

        /// <summary>
        /// Local Work Station Id
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] um_local_workstation_id;

        /// <summary>
        /// Entity type
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] em_entity_type;

        /// <summary>
        /// Client Type    
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] em_client_type;

        /// <summary>
        /// Get or Set Branch Id.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] branch_id;

        /// <summary>
        /// Get or Set Branch Client Data Load.
        /// </summary>
        public char branch_client_dload;

        /// <summary>
        /// Get or Set Client Days Allowed
        /// </summary>
        public Int16 cm_days_allowed;

        /// <summary>
        /// Get or Set Entity Buy Back Allowed
        /// </summary>                
        public char em_buyback_allowed;

        /// <summary>
        /// Get or Set Password Change Required
        /// </summary>
        public char um_passwd_change_req;

        /// <summary>
        /// Get or Set EOD flag
        /// </summary>
        public char cm_eod_flag;

        /// <summary>
        /// Get or Set UA Alert status
        /// </summary>
        public char ua_alert_status;

        /// <summary>
        /// Get or Set Company Name
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] cm_company_name;

        /// <summary>
        /// Get or Set TWS_Version Number
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] cm_tws_version_no;

        /// <summary>
        /// Get or Set EPM Values
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public epm_values[] epm_val;

        /// <summary>
        /// Get or Set Ini Ip Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ini_ip_address;

        /// <summary>
        /// Get or Set Rm Port Number
        /// </summary>
        public Int16 rm_port_no;

        /// <summary>
        /// Get or Set Ftp User Id
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] ftp_user_id;

        /// <summary>
        /// Get or Set Ftp Password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] ftp_pwd;

        /// <summary>
        /// Get or Set Ftp Host
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ftp_host;

        /// <summary>
        /// Get or Set Ftp Directory
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ftp_directory;

        /// <summary>
        /// Get or Set Driver Exch Reason Master
        /// </summary>
        public char Flag_Drv_Exch_Reason_Master;

        /// <summary>
        /// Get or Set Driver BkType Master
        /// </summary>
        public char Flag_Drv_Book_Type_Master;

        /// <summary>
        /// Get or Set Error Master
        /// </summary>
        public char Flag_Error_Master;

        /// <summary>
        /// Get or Set Exch Master
        /// </summary>
        public char Flag_Exch_Master;

        /// <summary>
        /// Get or Set Driver Instrument Master
        /// </summary>
        public char Flag_DRV_Instrument_Master;

        /// <summary>
        /// Get or Set Driver Portofolio Ldb
        /// </summary>
        public char Flag_Drv_Portofolio_Ldb;

        /// <summary>
        /// Get or Set Driver Volatility Master
        /// </summary>
        public char Flag_DRV_Volatility_Master;

        /// <summary>
        /// Get or Set Book Type Master
        /// </summary>
        public char Flag_Book_Type_Master;

        /// <summary>
        /// Get or Set Exch Reason Master
        /// </summary>
        public char Flag_Exch_Reason_Master;

        /// <summary>
        /// Get or Set Ows Client Que
        /// </summary>
        public char Flag_Ows_Client_Que;

        /// <summary>
        /// Get or Set Bank Master
        /// </summary>
        public char Flag_Bank_Master;

        /// <summary>
        /// Get or Set DP Master
        /// </summary>
        public char Flag_DP_Master;

        /// <summary>
        /// Get or Set DP Hold Allowed
        /// </summary>
        public char Flag_DP_Hold_Allowed;

        /// <summary>
        /// Get or Set Interest Rate
        /// </summary>
        public float cm_interest_rate;

        /// <summary>
        /// Get or Set Global Volmatility
        /// </summary>
        public float cm_global_volatality;

        /// <summary>
        /// Get or Set Initial Margin
        /// </summary>
        public Int32 InitialMargin;

        /// <summary>
        /// Get or Set FTP Download Required
        /// </summary>
        public char FtpDownloadReq;

        /// <summary>
        /// Get or Set NoOfQuestions
        /// </summary>
        public Int16 iNoOfQuestionsToBeAnswered;

        /// <summary>
        /// Get or Set ITS Hold Rel Servlet OWS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] ITS_Hold_Rel_Servlet_OWS;

        /// <summary>
        /// Get or Set ITS Hold Rel Servlet Pass OWS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public char[] ITS_Hold_Rel_Servlet_Pass_OWS;

        /// <summary>
        /// Get or Set Function Privileges
        /// </summary>
        public Int16 FuncPrivFlags;

        /// <summary>
        /// Get or Set Dealer Retail FI Flg
        /// </summary>
        public char DlrRetailFiFlg;

        /// <summary>
        /// Get or Set OpType
        /// </summary>
        public char Op_Type;

        /// <summary>
        /// Get or Set Dollar To Rupee Ratio
        /// </summary>
        public Int32 DollarToRupeeRatio;

        /// <summary>
        /// Get or Set Unsuccessful Attempt
        /// </summary>
        public Int16 UnSucessfullAttempts;

        /// <summary>
        /// Get or Set Equity BCast Port
        /// </summary>
        public Int16 equ_bcast_port;

        /// <summary>
        /// Get or Set Derivative BCast Port
        /// </summary>
        public Int16 drv_bcast_port;

        /// <summary>
        /// Get or Set Currency deriative BCast Port
        /// </summary>
        public Int16 cdx_bcast_port;

        /// <summary>
        /// Get or Set Common BCast Port
        /// </summary>
        public Int16 common_bcast_port;

        /// <summary>
        /// Get or Set BSE Eq BCast Port
        /// </summary>
        public Int16 bseeq_bcast_port_one;

        /// <summary>
        /// Get or Set MCX BCast Port
        /// </summary>
        public Int16 Mcx_Bcast_Port;

        /// <summary>
        /// Get or Set Exchange User Details
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public EXCH_USER_DETAILS[] exch_User_det;

        /// <summary>
        /// Get or Set Streamer IP
        /// </summary>       
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] StreamerIP;

        /// <summary>
        /// Get or Set StreamerPort
        /// </summary>
        public Int32 StreamerPort;

        /// <summary>
        /// Get or Set NoOfSecPerUser
        /// </summary>
        public double NoOfSecPerUser;

        /// <summary>
        /// Get or Set ITS DP URL
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] ITS_DP_URL;

        /// <summary>
        /// Get or Set Its Dp Password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public char[] ITS_DP_PASS;

        /// <summary>
        /// Get or Set MF Demat Privileges
        /// </summary>
        public char MFDPriv;

        /// <summary>
        /// Get or Set ITS MF servlet
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_MF_Servlet_OWS;

        /// <summary>
        /// Get or Set Updated By
        /// </summary>
        public char um_updated_by;

        /// <summary>
        /// Get or Set ITS Portfolio URL
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_PORTFOLIO_URL;

        /// <summary>
        /// Get or Set Its Charting URL
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] ITS_CHARTING_URL;

        /// <summary>
        /// Get or Set ITS CHARTING PASS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ITS_CHARTING_PASS;

        /// <summary>
        /// Get or Set ITS PAYOUT SERVLET
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_PAYOUT_SERVLET;

        /// <summary>
        /// Get or Set ITS PAYOUT PASS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public char[] ITS_PAYOUT_PASS;

        /// <summary>
        /// Get or Set ITS DEMAT BAL SERVLET
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_DEMAT_BAL_SERVLET;

        /// <summary>
        /// Get or Set ITS DEMAT BAL PASS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public char[] ITS_DEMAT_BAL_PASS;

        /// <summary>
        /// Get or Set ITS BANK BAL SERVLET
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ITS_BANK_BAL_SERVLET;

        /// <summary>
        /// Get or Set ITS BANK BAL PASS
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 72)]
        public char[] ITS_BANK_BAL_PASS;

        /// <summary>
        /// Get or Set Max_GTD_Days
        /// </summary>
        public Int32 Max_GTD_Days;

        /// <summary>
        /// Get or Set Failover IP
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] failover_ip;

        /// <summary>
        /// Get or Set Failover Port No
        /// </summary>
        public Int16 rm_failover_port_no;

        /// <summary>
        /// Get or Set Failover Ftp user id
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public char[] failover_ftp_user_id;

        /// <summary>
        /// Get or Set Failover ftp Password
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] failover_ftp_password;

        /// <summary>
        /// Get or set Failover ftp Host
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] failover_ftp_host;

        /// <summary>
        /// Get or set Failover ftp Directory
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] failover_ftp_directory;

        /// <summary>
        /// Get or Set ORSVersionNo
        /// </summary>
        public Int16 ORSVersionNo;

        /// <summary>
        /// Get or Set InterOpEnable
        /// </summary>
        public char InterOpEnable;

        /// <summary>
        /// Get or Set Reserved
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] Reserved;

        /// <summary>
        /// Get or Set TWS SetUp FTP Parameters
        /// </summary>
        public TWS_SETUP_FTP_PARAMETERS twsSetupFTPParameters;

        /// <summary>
        /// Get or Set cm_mcx_date
        /// </summary>
        public INT_TIMESTAMP cm_mcx_date;

        /// <summary>
        /// Get or Set cm_ncdex_date
        /// </summary>
        public INT_TIMESTAMP cm_ncdex_date;

        /// <summary>
        /// Get or Set epm_values_cmd
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public epm_values_cmd[] epm_values_cmd;

        /// <summary>
        /// Get or Set Ncdex_Bcast_Port
        /// </summary>
        public Int16 Ncdex_Bcast_Port;

        /// <summary>
        /// Get or Set Cmd_Exch_User_Details
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public EXCH_USER_DETAILS[] Cmd_Exch_User_Details;

        /// <summary>
        /// Get or Set ITS Mandate URL
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] ITS_Mandate_URL;

        /// <summary>
        /// Get or Set Bank Bm URL
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] Bank_bm_url;
		
        /// <summary>
        /// Method to convert the Network to Host Byte Order when twiddling is enabled.
        /// </summary>
        /// <returns></returns>
        public LOGON_RESPONSE Twiddle()
        {
            // The byte swap is governed by one global switch. When it is off, the struct is
            // returned unchanged, so the caller still receives a usable copy and the marshalled
            // bytes are treated as already in host order.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                // Twiddle works on a struct, so it changes only this copy. Callers must use the
                // value it returns, because the original variable they called it on is not the one
                // that was converted.
                return this;
            }
            // The nested header has its own Twiddle and converts its own fields. It is called on
            // the field itself rather than on a copy, so its result is kept in place without being
            // reassigned.
            IntRespHeader.Twiddle();
            // Only multi-byte numeric fields are swapped. Char arrays, single chars and the flag
            // bytes are left as they arrived, because their byte order does not depend on the
            // host.
            rm_port_no = IPAddress.NetworkToHostOrder(rm_port_no);
            cm_days_allowed = IPAddress.NetworkToHostOrder(cm_days_allowed);
            // NetworkToHostOrder has no overload for float, so the 32-bit pattern goes through
            // Int32, is swapped, and is then turned back into a float. The bits are reinterpreted
            // rather than converted, so the value survives exactly. For example, network bytes 40
            // 49 0F DB read on a little-endian host as a garbage float, and after the swap they
            // give 3.14159.
            cm_interest_rate = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(cm_interest_rate), 0))), 0);
            // This uses the same float round trip through Int32 as the interest rate. Casting to
            // int instead would truncate the value rather than reorder its bytes.
            cm_global_volatality = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(cm_global_volatality), 0))), 0);
            // Each field must be swapped at its own width. Int16 fields use the 16-bit overload.
            // Swapping a 16-bit port as 32 bits would move its bytes into the wrong half, so for
            // example 0x1F90 would not come back as 8080.
            iNoOfQuestionsToBeAnswered = IPAddress.NetworkToHostOrder(this.iNoOfQuestionsToBeAnswered);
            FuncPrivFlags = IPAddress.NetworkToHostOrder(FuncPrivFlags);
            InitialMargin = IPAddress.NetworkToHostOrder(InitialMargin);
            DollarToRupeeRatio = IPAddress.NetworkToHostOrder(DollarToRupeeRatio);
            UnSucessfullAttempts = IPAddress.NetworkToHostOrder(UnSucessfullAttempts);
            cdx_bcast_port = IPAddress.NetworkToHostOrder(cdx_bcast_port);
            equ_bcast_port = IPAddress.NetworkToHostOrder(equ_bcast_port);
            drv_bcast_port = IPAddress.NetworkToHostOrder(drv_bcast_port);
            common_bcast_port = IPAddress.NetworkToHostOrder(common_bcast_port);
            bseeq_bcast_port_one = IPAddress.NetworkToHostOrder(bseeq_bcast_port_one);
            Mcx_Bcast_Port = IPAddress.NetworkToHostOrder(Mcx_Bcast_Port);
            // StreamerPort is declared Int32, unlike the other ports, so here the 32-bit overload
            // is the one that matches its layout.
            StreamerPort = IPAddress.NetworkToHostOrder(StreamerPort);
            // A double has no overload either. Its 64-bit pattern is swapped through Int64 with
            // DoubleToInt64Bits and Int64BitsToDouble, which keeps every bit, NaN payloads
            // included.
            NoOfSecPerUser = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NoOfSecPerUser)));
            // The bound of 16 must match the SizeConst of exch_User_det. If the array is null, as
            // in a default-constructed struct that was never marshalled, this loop throws.
            for (int i = 0; i < 16; i++)
            {
                // The element is reached through the array index, so its own Twiddle changes the
                // stored element rather than a temporary copy.
                exch_User_det[i].Twiddle();
            }
            // The fields after the exchange user array are still swapped one by one. The
            // epm arrays and the nested setup and timestamp structs are
            // not passed through any Twiddle here.
            Max_GTD_Days = IPAddress.NetworkToHostOrder(Max_GTD_Days);
            rm_failover_port_no = IPAddress.NetworkToHostOrder(rm_failover_port_no);
            ORSVersionNo = IPAddress.NetworkToHostOrder(ORSVersionNo);
            Ncdex_Bcast_Port = IPAddress.NetworkToHostOrder(Ncdex_Bcast_Port);
            for (int i = 0; i < 2; i++)
            {
                Cmd_Exch_User_Details[i].Twiddle();
            }
            // The converted copy is returned. Calling Twiddle a second time on the result would
            // swap the bytes back to network order, so it must run exactly once for each received
            // record.
            return this;
        }
    }
}

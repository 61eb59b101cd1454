/*
 * Builds a dealer-list request: SendDealerRequest copies the property values into a new
 * INT_RE_DEALER_LIST_REQ, fills its request header from them and from the logged-in user held in
 * clsBALCommon, and returns the bytes from clsBALCommon.RawSerialize. Segment, Exchange, ClientId
 * and SecurityId must be non-null before the call, because PadRight on null throws
 * NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.Conversion;

namespace RaldeVia.MiraVex
{
	public class ActiveDealer
	{
		private int _seqNumber;

		public int SeqNumber
		{
			get
			{
				return _seqNumber;
			}
			set
			{
				_seqNumber = value;
			}
		}
		private string _exchange;

		public string Exchange
		{
			get
			{
				return _exchange;
			}
			set
			{
				_exchange = value;
			}
		}
		private string _segment;
		public string Segment
		{
			get
			{
				return _segment;
			}
			set
			{
				_segment = value;
			}
		}
		private short _transcode;
		public short Transcode
		{
			get
			{
				return _transcode;
			}
			set
			{
				_transcode = value;
			}
		}
		private long _dealerId;
		public long DealerId
		{
			get
			{
				return _dealerId;
			}
			set
			{
				_dealerId = value;
			}
		}
		private string _securityId;
		public string SecurityId
		{
			get
			{
				return _securityId;
			}
			set
			{
				_securityId = value;
			}
		}
		private string _clientid;
		public string ClientId
		{
			get
			{
				return _clientid;
			}
			set
			{
				_clientid = value;
			}
		}

		private string _DrvFlag;
		public string DrvFlag
		{
			get
			{
				return _DrvFlag;
			}
			set
			{
				_DrvFlag = value;
			}
		}

		public byte[] SendDealerRequest()
		{
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RE_DEALER_LIST_REQ clsIntrequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RE_DEALER_LIST_REQ();
			clsIntrequest.IntReqHeader.SeqNo = SeqNumber;
			clsIntrequest.IntReqHeader.InternalTransCode = Transcode;
			clsIntrequest.IntReqHeader.Segment = Segment.PadRight(1).ToCharArray();
			// PadRight only widens: "NSE" becomes "NSE   " for the 6-character exchange id, and a
			// longer value keeps its full length.
			clsIntrequest.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
			// Marshal.SizeOf measures the marshaled layout of the request, so this length does not
			// depend on the string contents.
			clsIntrequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(clsIntrequest);
			clsIntrequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
			clsIntrequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
			// TryParse succeeds only for a one-character string; null, empty or longer text leaves
			// DrvFlag as '\0' without an error.
			char.TryParse(DrvFlag, out clsIntrequest.DrvFlag);
			clsIntrequest.clientid = (ClientId.PadRight(12)).ToCharArray();
            clsIntrequest.SecId = (SecurityId.PadRight(30)).ToCharArray();
			clsIntrequest.DealerId = (int)DealerId;
            // Twiddle runs on the fully populated request, just before RawSerialize produces the
            // returned bytes.
            clsIntrequest.Twiddle();
            return clsBALCommon.RawSerialize(clsIntrequest);
        }
	}
}

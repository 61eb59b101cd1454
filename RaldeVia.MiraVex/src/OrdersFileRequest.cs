/*
 * Builds a file-wise update request: SendOrdersFileRequest copies the property values into a new
 * INT_UPDATE_FILE_WISE_REQ, fills the request header from them and from the logged-in user held in
 * clsBALCommon, and returns the bytes produced by clsBALCommon.RawSerialize. Segment, Exchange,
 * EntityId, Exch and Reserved1 go through PadRight, so each must be non-null before the call.
 * Exchange feeds the header's exchange id and Exch the body's; both are padded to six characters.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static Microsoft.VisualBasic.Strings;
using static Microsoft.VisualBasic.Conversion;

namespace RaldeVia.MiraVex
{
	public class OrdersFileRequest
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
		private RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TIMESTAMP _lastUpdTime;
		public RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TIMESTAMP LastUpdTime
		{
			get
			{
				return _lastUpdTime;
			}
			set
			{
				_lastUpdTime = value;
			}
		}
		private string _EntityId;
		public string EntityId
		{
			get
			{
				return _EntityId;
			}
			set
			{
				_EntityId = value;
			}
		}
		private string _Operation;
		public string Operation
		{
			get
			{
				return _Operation;
			}
			set
			{
				_Operation = value;
			}
		}
		private double _OiNo;
		public double OiNo
		{
			get
			{
				return _OiNo;
			}
			set
			{
				_OiNo = value;
			}
		}
		private string _Type;
		public string Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
			}
		}

		private string _IncFull;
		public string IncFull
		{
			get
			{
				return _IncFull;
			}
			set
			{
				_IncFull = value;
			}
		}

		private string _Reserved1;
		public string Reserved1
		{
			get
			{
				return _Reserved1;
			}
			set
			{
				_Reserved1 = value;
			}
		}
		private double _Reserved2;
		public double Reserved2
		{
			get
			{
				return _Reserved2;
			}
			set
			{
				_Reserved2 = value;
			}
		}
		private string _exch;
		public string Exch
		{
			get
			{
				return _exch;
			}
			set
			{
				_exch = value;
			}
		}
		public byte[] SendOrdersFileRequest()
		{
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_FILE_WISE_REQ clsIntrequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_FILE_WISE_REQ();
			clsIntrequest.IntReqHeader.SeqNo = SeqNumber;
			clsIntrequest.IntReqHeader.InternalTransCode = Transcode;
			clsIntrequest.IntReqHeader.Segment = Segment.PadRight(1).ToCharArray();
			clsIntrequest.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
			// Set from Marshal.SizeOf on the request object, so it reflects the marshaled layout
			// size, not how many characters the strings hold.
			clsIntrequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(clsIntrequest);
			// LoginID goes through Convert.ToInt32; a value that cannot convert throws before any
			// bytes are produced.
			clsIntrequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
			clsIntrequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
			clsIntrequest.LastUpdTime = LastUpdTime;
			clsIntrequest.EntityID = EntityId.PadRight(12).ToCharArray();
			// Only a one-character Operation parses; anything else, including null or empty,
			// leaves the field as '\0' without raising an error.
			char.TryParse(Operation, out clsIntrequest.Operation);
			clsIntrequest.OiNo = OiNo;
			clsIntrequest.Exch = Exch.PadRight(6).ToCharArray();
			// PadRight widens to 100 characters but never truncates, so a longer Reserved1 gives a
			// char array longer than that width.
			clsIntrequest.Reserved1 = Reserved1.PadRight(100).ToCharArray();
			clsIntrequest.Reserved2 = Reserved2;
            // Twiddle is applied after every field, including MsgLength, is set, and RawSerialize
            // then turns the request into the returned array.
            clsIntrequest.Twiddle();
            return clsBALCommon.RawSerialize(clsIntrequest);
        }
	}
}

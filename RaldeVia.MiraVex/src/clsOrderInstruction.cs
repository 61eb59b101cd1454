/*
 * Holds the fields of an order instruction and turns them into a serialized FIX_LOCAL_OI_REQ.
 * Callers set the properties, may call CheckFields, which raises InvalidDataSent for each failed
 * check and returns false if any failed, and then call SendOIRequest, which does not run
 * CheckFields itself. SendOIRequest fills the request header from SeqNumber, Transcode, Segment,
 * Exchange and the logged-in user held in clsBALCommon, copies the order data into subOIRequest
 * and its SubOIData, runs Twiddle and returns the bytes from clsBALCommon.RawSerialize. Every
 * string it pads must be non-null, or PadRight and PadLeft throw NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using static RaldeVia.MiraVex.clsConstantsEnums;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.Conversion;
using static Microsoft.VisualBasic.Strings;

namespace RaldeVia.MiraVex
{
	public class clsOrderInstruction
	{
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

		private string _product;
		public string Product
		{
			get
			{
				return _product;
			}
			set
			{
				_product = value;
			}
		}
		private string _vwapType;
		public string VwapType
		{
			get
			{
				return _vwapType;
			}
			set
			{
				_vwapType = value;
			}
		}
		private string _carryForward;
		public string CarryForward
		{
			get
			{
				return _carryForward;
			}
			set
			{
				_carryForward = value;
			}
		}
		private int _salesTrader;
		public int SalesTrader
		{
			get
			{
				return _salesTrader;
			}
			set
			{
				_salesTrader = value;
			}
		}
		/// <summary>
		/// Stored as a long, but SendOIRequest passes it on as decimal text through
		/// clsBALCommon.gobjclsFunction.ConvertToInt to fill an int field.
		/// </summary>
		private long _orderReceiptTime;
		public long OrderReceiptTime
		{
			get
			{
				return _orderReceiptTime;
			}
			set
			{
				_orderReceiptTime = value;
			}
		}
		private int _delegatedSalesTrader;
		public int DelegatedSalesTrader
		{
			get
			{
				return _delegatedSalesTrader;
			}
			set
			{
				_delegatedSalesTrader = value;
			}
		}
		private string _autoForwardFlag;
		public string AutoForwardFlag
		{
			get
			{
				return _autoForwardFlag;
			}
			set
			{
				_autoForwardFlag = value;
			}
		}
		private string _oiExchange;
		public string OiExchange
		{
			get
			{
				return _oiExchange;
			}
			set
			{
				_oiExchange = value;
			}
		}
		private string _targetCompId;
		public string TargetCompId
		{
			get
			{
				return _targetCompId;
			}
			set
			{
				_targetCompId = value;
			}
		}
		private string _onBehalf;
		public string OnBehalf
		{
			get
			{
				return _onBehalf;
			}
			set
			{
				_onBehalf = value;
			}
		}
		private string _matrixTrader;
		public string MatrixTrader
		{
			get
			{
				return _matrixTrader;
			}
			set
			{
				_matrixTrader = value;
			}
		}
		/// <summary>
		/// Right-aligned in the request: unlike the other text fields, it is padded on the left.
		/// </summary>
		private string _fixDealer;
		public string FixDealer
		{
			get
			{
				return _fixDealer;
			}
			set
			{
				_fixDealer = value;
			}
		}
		private string _clOrdId;
		public string ClOrdId
		{
			get
			{
				return _clOrdId;
			}
			set
			{
				_clOrdId = value;
			}
		}
		private string _orgClOrdId;
		public string OrgClOrdId
		{
			get
			{
				return _orgClOrdId;
			}
			set
			{
				_orgClOrdId = value;
			}
		}
		private double _internalOINumber;
		public double InternalOINumber
		{
			get
			{
				return _internalOINumber;
			}
			set
			{
				_internalOINumber = value;
			}
		}
		private short _serialNumber;
		public short SerialNumber
		{
			get
			{
				return _serialNumber;
			}
			set
			{
				_serialNumber = value;
			}
		}
		private string _accountId;
		public string AccountId
		{
			get
			{
				return _accountId;
			}
			set
			{
				_accountId = value;
			}
		}
		private string _dealerId;
		public string DealerId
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
		private string _side;
		public string Side
		{
			get
			{
				return _side;
			}
			set
			{
				_side = value;
			}
		}
		private int _transcationTime;
		public int TranscationTime
		{
			get
			{
				return _transcationTime;
			}
			set
			{
				_transcationTime = value;
			}
		}
		private int _gOrsTranscationTime;
		public int GOrsTranscationTime
		{
			get
			{
				return _gOrsTranscationTime;
			}
			set
			{
				_gOrsTranscationTime = value;
			}
		}
		private int _orderQuantity;
		public int OrderQuantity
		{
			get
			{
				return _orderQuantity;
			}
			set
			{
				_orderQuantity = value;
			}
		}
		private string _orderType;
		public string OrderType
		{
			get
			{
				return _orderType;
			}
			set
			{
				_orderType = value;
			}
		}
		private double _price;
		public double Price
		{
			get
			{
				return _price;
			}
			set
			{
				_price = value;
			}
		}
		private string _timeInForce;
		public string TimeInForce
		{
			get
			{
				return _timeInForce;
			}
			set
			{
				_timeInForce = value;
			}
		}
		private string _textData;
		public string TextData
		{
			get
			{
				return _textData;
			}
			set
			{
				_textData = value;
			}
		}
		private string _handleInstruction;
		public string HandleInstruction
		{
			get
			{
				return _handleInstruction;
			}
			set
			{
				_handleInstruction = value;
			}
		}
		private string _executionInstruction;
		public string ExecutionInstruction
		{
			get
			{
				return _executionInstruction;
			}
			set
			{
				_executionInstruction = value;
			}
		}
		private string _source;
		public string Source
		{
			get
			{
				return _source;
			}
			set
			{
				_source = value;
			}
		}
		private string _currency;
		public string Currency
		{
			get
			{
				return _currency;
			}
			set
			{
				_currency = value;
			}
		}
		private string _reAssignDealerId;
		public string ReAssignDealerId
		{
			get
			{
				return _reAssignDealerId;
			}
			set
			{
				_reAssignDealerId = value;
			}
		}
		private int _disClosedQuantity;
		public int DisClosedQuantity
		{
			get
			{
				return _disClosedQuantity;
			}
			set
			{
				_disClosedQuantity = value;
			}
		}
		private string _settlor;
		public string Settlor
		{
			get
			{
				return _settlor;
			}
			set
			{
				_settlor = value;
			}
		}
		private string _seriesId;
		public string SeriesId
		{
			get
			{
				return _seriesId;
			}
			set
			{
				_seriesId = value;
			}
		}
		private string _symbol;
		public string Symbol
		{
			get
			{
				return _symbol;
			}
			set
			{
				_symbol = value;
			}
		}
		private double _triggerPrice;
		public double TriggerPrice
		{
			get
			{
				return _triggerPrice;
			}
			set
			{
				_triggerPrice = value;
			}
		}
		private short _spreadIndicator;
		public short SpreadIndicator
		{
			get
			{
				return _spreadIndicator;
			}
			set
			{
				_spreadIndicator = value;
			}
		}
		private string _securityId1;
		public string SecurityId1
		{
			get
			{
				return _securityId1;
			}
			set
			{
				_securityId1 = value;
			}
		}
		/// <summary>
		/// SendOIRequest puts this value, padded to 255 characters, into the request's Text field.
		/// </summary>
		private string _dealingInstruction;
		public string DealingInstruction
		{
			get
			{
				return _dealingInstruction;
			}
			set
			{
				_dealingInstruction = value;
			}
		}

		/// <summary>
		/// Handler signature for InvalidDataSent: a message and the EnumOrderValidation value
		/// naming the field that failed.
		/// </summary>
		public delegate void InvalidData(string pErrMesssage, EnumOrderValidation penumOrdVal);
		/// <summary>
		/// Raised by CheckFields once per failed check; with no subscribers nothing is raised and
		/// only the return value reports the failure.
		/// </summary>
		public event InvalidData InvalidDataSent;
		/// <summary>
		/// Runs every check instead of stopping at the first failure, so one call can raise
		/// InvalidDataSent more than once; it returns true only when no check failed.
		/// </summary>
		public bool CheckFields()
		{
			bool _checkFields = true;

			// A null SecurityId does not equal string.Empty, so only the exact empty string fails
			// this check.
			if (SecurityId ==  string.Empty)
			{
				OnInvalidDataRecived(InvalidDataSent, "Security is Blank", EnumOrderValidation.Security);
				_checkFields = false;
			}

			if ((OrderQuantity >  int.MaxValue))
			{
				OnInvalidDataRecived(InvalidDataSent, "Quantity is too large", EnumOrderValidation.OrderQty);
				_checkFields = false;
			}
			return _checkFields;
		}

		/// <summary>
		/// The delegate is passed in and tested for null because an event with no subscribers is
		/// null, and invoking a null delegate would throw NullReferenceException.
		/// </summary>
		private void OnInvalidDataRecived(InvalidData invalidDataRecievedEvent, string errMessage, EnumOrderValidation penumOrdVal)
		{

			if (invalidDataRecievedEvent !=  null)
				invalidDataRecievedEvent(errMessage, penumOrdVal);
		}

		// Methods
		public byte[] SendOIRequest()
		{
			// New request object; the lines below fill the header and every order field before
			// Twiddle and serialization.
			RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_LOCAL_OI_REQ oiRequest = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.FIX_LOCAL_OI_REQ();

			oiRequest.IntReqHeader.SeqNo = this.SeqNumber;

			oiRequest.IntReqHeader.InternalTransCode = this.Transcode;
			oiRequest.IntReqHeader.Segment = (Segment.PadRight(1)).ToCharArray();
			// The header exchange id is padded to 12 characters here, while OiExchange goes into
			// subOIRequest.ExchangeId padded to 6; PadRight never truncates, so longer values keep
			// their length.
			oiRequest.IntReqHeader.ExcgId = (Exchange.PadRight(12)).ToCharArray();

			// Marshal.SizeOf measures the marshaled layout of the request, so this length is the
			// same whatever the strings contain, and it is cast to short.
			oiRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(oiRequest);

			// LoginID is converted with Convert.ToInt32; a value that cannot convert throws and no
			// request is built.
			oiRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);

			oiRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();

			// Single-character codes use PadRight(1), which only turns an empty string into one
			// space; a longer value keeps all its characters in the array.
			oiRequest.subOIRequest.Product = (Product.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.Vwap = (VwapType.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.CarryForward = (CarryForward.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.SalesTraderId = SalesTrader;
			// OrderReceiptTime is first turned into its decimal text, e.g. 93015 becomes "93015",
			// and ConvertToInt produces the int stored in the field.
			oiRequest.subOIRequest.OrderReceiptTime = clsBALCommon.gobjclsFunction.ConvertToInt(OrderReceiptTime.ToString());
			oiRequest.subOIRequest.DelegatedSalesTraderId = DelegatedSalesTrader;
			oiRequest.subOIRequest.AutoForwardFlag = (AutoForwardFlag.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.ExchangeId = (OiExchange.PadRight(6)).ToCharArray();
			oiRequest.subOIRequest.TargetCompId = (TargetCompId.PadRight(15)).ToCharArray();
			oiRequest.subOIRequest.OnBehalf = (OnBehalf.PadRight(20)).ToCharArray();
			oiRequest.subOIRequest.MatrixTrader = (MatrixTrader.PadRight(24)).ToCharArray();
			// PadLeft right-aligns the dealer id: "D7" becomes ten spaces followed by "D7" in the
			// 12-character field.
			oiRequest.subOIRequest.FixDealerId = (FixDealer.PadLeft(12)).ToCharArray();
			// Both client order ids are padded to 68 characters each.
			oiRequest.subOIRequest.SubOIData.ClOrdId = (ClOrdId.PadRight(68)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.OrgClOrdId = (OrgClOrdId.PadRight(68)).ToCharArray();
			// InternalOINumber and SerialNumber are numeric and copied as they are, with no
			// padding or conversion.
			oiRequest.subOIRequest.SubOIData.InternalOINumber = InternalOINumber;
			oiRequest.subOIRequest.SubOIData.SerialNumber = SerialNumber;
			// AccountId takes 30 characters, DealerId and SecurityId take 12 each.
			oiRequest.subOIRequest.SubOIData.AccountID = (AccountId.PadRight(30)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.DealerId = (DealerId.PadRight(12)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.SecurityId = (SecurityId.PadRight(12)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.Side = (Side.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.TranscationTime = TranscationTime;
			oiRequest.subOIRequest.SubOIData.GOrsTranscationTime = GOrsTranscationTime;
			oiRequest.subOIRequest.SubOIData.OrderQuantity = OrderQuantity;
			oiRequest.subOIRequest.SubOIData.OrderType = (OrderType.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.Price = Price;
			oiRequest.subOIRequest.SubOIData.TimeInForce = (TimeInForce.PadRight(1)).ToCharArray();
			// The 255-character Text field is filled from DealingInstruction.
			oiRequest.subOIRequest.SubOIData.Text = (DealingInstruction.PadRight(255)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.HandleInstruction = (HandleInstruction.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.ExecutionInstruction = (ExecutionInstruction.PadRight(1)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.Source = (Source.PadRight(1)).ToCharArray();
			// Currency takes 4 characters, e.g. "INR" becomes "INR ".
			oiRequest.subOIRequest.SubOIData.Currency = (Currency.PadRight(4)).ToCharArray();
			// ReAssignDealerId is padded to 15 characters, wider than the 12 used for DealerId.
			oiRequest.subOIRequest.SubOIData.ReassignedDealerId = (ReAssignDealerId.PadRight(15)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.DisclosedQuantity = DisClosedQuantity;
			oiRequest.subOIRequest.SubOIData.Settlor = (Settlor.PadRight(12)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.SeriesId = (SeriesId.PadRight(2)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.Symbol = (Symbol.PadRight(20)).ToCharArray();
			oiRequest.subOIRequest.SubOIData.TriggerPrice = TriggerPrice;
            oiRequest.subOIRequest.SubOIData.SpreadIndicator = SpreadIndicator;
			// SecurityId1 is padded to 12 characters, the same width as SecurityId.
			oiRequest.subOIRequest.SubOIData.SecurityID1 = (SecurityId1.PadRight(12)).ToCharArray();
            // Twiddle runs only after every field, including MsgLength, is set, and RawSerialize
            // then turns the request into the returned byte array.
            oiRequest.Twiddle();
            return clsBALCommon.RawSerialize(oiRequest);
        }
    }
}

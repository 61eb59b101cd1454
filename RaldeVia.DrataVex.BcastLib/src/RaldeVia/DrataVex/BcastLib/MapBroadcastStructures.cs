using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;


namespace RaldeVia.DrataVex.BcastLib
{
	/// <summary>
	/// This is the Base class for all the broadcast.  
	/// This has to be inheritted by all other broadcasting structures
	/// This class has the basic methods util methods for converting between 
	/// buffer to structure and also from structure to buffer.
	/// </summary>
	public class mapBroadcastStructures
	{
		#region Constants

		private const int TIKESIZE = 5;
		private const int CDXTIKESIZE = 10000;
		private const int MULTIPLIER = 10000000;

		#endregion

		#region Private Members

		/// <summary>
		/// Builds an int with data[0] as the most significant byte, followed by data[3], data[2]
		/// and data[1]. The array must hold at least 4 bytes.
		/// </summary>
		private int byteArrayToInt(byte[] data)
		{
			int value = 0;

			value |= data[0];
			value <<= 8;

			value |= data[3];
			value <<= 8;

			value |= data[2];
			value <<= 8;

			value |= data[1];


			return value;
		}

		/// <summary>
		/// Marshals a boxed structure into a new array exactly Marshal.SizeOf bytes long. Apply
		/// Twiddle before calling this when sending in network order.
		/// </summary>
		public byte[] ConvertStructureTOByte(object pStruct)
		{
			byte[] _DateNew;

			try
			{
				_DateNew = new byte[Marshal.SizeOf(pStruct)];
				IntPtr retPointer = Marshal.AllocHGlobal(Marshal.SizeOf(pStruct));

				Marshal.StructureToPtr(pStruct, retPointer, true);
				Marshal.Copy(retPointer, _DateNew, 0, Marshal.SizeOf(pStruct));
				Marshal.FreeHGlobal(retPointer);
			}
			catch (Exception ex)
			{
				throw ex;
			}

			return _DateNew;

		}

		#endregion

		#region Mapping

		/// <summary>
		/// How the records of one variable-length broadcast are read: the parent structure the
		/// caller reads, its count and array fields, the wire record chosen by the type bits of
		/// each record's first byte (or one fixed record type), and how prices are coded.
		/// </summary>
		private class RecordList
		{
			public Type Parent;
			public string CountField;
			public string ListField;
			public Type[] Variants;
			public int TypeShift;
			public Type Fixed;
			public string PriceBase;
			public bool Cdx;
			public bool Derivative;
		}

		private static readonly Type[] EquMbp = { null, typeof(ITS_MBP_DATA_1), typeof(ITS_MBP_DATA_2), typeof(ITS_MBP_DATA_3), typeof(ITS_MBP_DATA_4), typeof(ITS_MBP_DATA_5), typeof(ITS_MBP_DATA_6), typeof(ITS_MBP_DATA_7), typeof(ITS_MBP_DATA_8), typeof(ITS_MBP_DATA_9), typeof(ITS_MBP_DATA_10) };
		// The derivative feed numbers the same record layouts in another order.
		private static readonly Type[] DrvMbp = { null, typeof(ITS_MBP_DATA_1), typeof(ITS_MBP_DATA_7), typeof(ITS_MBP_DATA_2), typeof(ITS_MBP_DATA_3), typeof(ITS_MBP_DATA_5), typeof(ITS_MBP_DATA_4), typeof(ITS_MBP_DATA_6), typeof(ITS_MBP_DATA_11), typeof(ITS_MBP_DATA_10) };
		private static readonly Type[] EquMkt = { null, typeof(MKT_WATCH_ITS_1), typeof(MKT_WATCH_ITS_2), typeof(MKT_WATCH_ITS_3), typeof(MKT_WATCH_ITS_4), typeof(MKT_WATCH_ITS_5), typeof(MKT_WATCH_ITS_6), typeof(MKT_WATCH_ITS_7), typeof(MKT_WATCH_ITS_8), typeof(MKT_WATCH_ITS_9), typeof(MKT_WATCH_ITS_10) };
		private static readonly Type[] DrvMkt = { null, typeof(DRV_MKT_WATCH_ITS_1), typeof(DRV_MKT_WATCH_ITS_2), typeof(DRV_MKT_WATCH_ITS_3), typeof(DRV_MKT_WATCH_ITS_4), typeof(DRV_MKT_WATCH_ITS_5), typeof(DRV_MKT_WATCH_ITS_6), typeof(DRV_MKT_WATCH_ITS_7), typeof(DRV_MKT_WATCH_ITS_8) };
		private static readonly Type[] BseMktPic = { null, typeof(MARKET_PICTURE_BCAST_1), typeof(MARKET_PICTURE_BCAST_2), typeof(MARKET_PICTURE_BCAST_3), typeof(MARKET_PICTURE_BCAST_4), typeof(MARKET_PICTURE_BCAST_5), typeof(MARKET_PICTURE_BCAST_6), typeof(MARKET_PICTURE_BCAST_7), typeof(MARKET_PICTURE_BCAST_8) };
		private static readonly Type[] BseMktWatch = { null, typeof(BSE_MKT_WATCH_ITS_1), typeof(BSE_MKT_WATCH_ITS_2), typeof(BSE_MKT_WATCH_ITS_3), typeof(BSE_MKT_WATCH_ITS_4), typeof(BSE_MKT_WATCH_ITS_5), typeof(BSE_MKT_WATCH_ITS_6), typeof(BSE_MKT_WATCH_ITS_7) };
		private static readonly Type[] BseTouchLine = { null, typeof(ITS_TL_DATA_1), typeof(ITS_TL_DATA_2), typeof(ITS_TL_DATA_3), typeof(ITS_TL_DATA_4), typeof(ITS_TL_DATA_5), typeof(ITS_TL_DATA_6), typeof(ITS_TL_DATA_7), typeof(ITS_TL_DATA_8), typeof(ITS_TL_DATA_9) };

		private static readonly Dictionary<int, RecordList> RecordLists = new Dictionary<int, RecordList>();

		/// <summary>
		/// One-record broadcasts: the wire structure and the structure the caller reads (the same
		/// type when the wire form is read as it is).
		/// </summary>
		private static readonly Dictionary<int, Type[]> Records = new Dictionary<int, Type[]>();

		/// <summary>
		/// Wire names of the fields that the caller's structures hold under another name.
		/// </summary>
		private static readonly Dictionary<string, string[]> Aliases = new Dictionary<string, string[]>
		{
			{ "mktType", new[] { "MarketType", "Mkt_type" } },
			{ "LastTradedQty", new[] { "LastTradeQty", "LTQ" } },
			{ "LastTradedPrice", new[] { "LastTradePrice", "LTP" } },
			{ "VolTradedToday", new[] { "Volume" } },
			{ "CumTradeVol", new[] { "Volume" } },
			{ "AverageTradePrice", new[] { "AveragePrice" } },
			{ "NetPriceChange", new[] { "ClosePrice" } },
			{ "Token", new[] { "Token_Id" } },
			{ "targetusertype", new[] { "TargetUserType" } },
			{ "mktpicture1", new[] { "mktpicture" } },
			{ "MktBest1", new[] { "MktBest" } },
			{ "MktDepth1", new[] { "MktDepth" } }
		};

		private static readonly HashSet<string> PriceFields = new HashSet<string> { "HighPrice", "LowPrice", "ClosePrice", "LastTradePrice", "AveragePrice", "BuyPrice", "SellPrice", "WeightedAverage", "LTP" };

		private static readonly HashSet<int> BseTranscodes = new HashSet<int> { 101, 102, 103, 104, 106, 125, 131, 161, 167, 210 };

		static mapBroadcastStructures()
		{
			AddList(typeof(INT_MBP_BCAST), "NoOfRecords", "MboMbpData", EquMbp, 4, "Min_Price", false, false, BroadcastTranscodes.TC_MBP_BCAST);
			AddList(typeof(INT_MBP_BCAST), "NoOfRecords", "MboMbpData", DrvMbp, 4, "Min_Price", false, true, BroadcastTranscodes.TC_DRV_MBP_BCAST, BroadcastTranscodes.TC_INT_CMD_MBP_BCAST);
			AddList(typeof(INT_MBP_BCAST), "NoOfRecords", "MboMbpData", DrvMbp, 4, "Min_Price", true, true, BroadcastTranscodes.TC_INT_CDX_MBP_BCAST, BroadcastTranscodes.TC_INT_CDX_BCAST_ASSET_PRICE_DETAILS);
			AddList(typeof(INT_MKT_BCAST), "NoOfRecords", "MboMbpData", EquMkt, 4, "LowPrice", false, false, BroadcastTranscodes.TC_MKT_BCAST);
			AddList(typeof(INT_MKT_BCAST), "NoOfRecords", "MboMbpData", DrvMkt, 4, "LowPrice", false, true, BroadcastTranscodes.TC_DRV_MKT_BCAST, BroadcastTranscodes.TC_INT_CMD_MBP_TO_MKT_WATCH_BCAST);
			AddList(typeof(INT_MKT_BCAST), "NoOfRecords", "MboMbpData", DrvMkt, 4, "LowPrice", true, true, BroadcastTranscodes.TC_INT_CDX_MBP_TO_MKT_WATCH_BCAST);
			AddList(typeof(INT_MKT_PIC_DETAIL_BCAST_BSE), "NoOfRecords", "MboMbpData", BseMktPic, 2, "Min_Price", false, false, BroadcastTranscodes.TC_EQU_BSE_MARKET_PIC_BROADCAST);
			AddList(typeof(INT_MKT_WATCH_DETAIL_BCAST_BSE), "NoOfRecords", "MboMbpData", BseMktWatch, 2, "LowPrice", false, false, BroadcastTranscodes.TC_EQU_BSE_MARKET_WATCH_BROADCAST);
			AddList(typeof(INT_TOUCHLINE_INFO), "NoOfRecords", "MboMbpData", BseTouchLine, 2, null, false, false, BroadcastTranscodes.TC_EQU_BSE_TOUCH_LINE_BROADCAST);
			RecordLists[BroadcastTranscodes.TC_MBP_SPREAD_BCAST] = new RecordList { Parent = typeof(INT_SPREAD_MBP_BCAST), CountField = "NoOfrecord", ListField = "SpreadMbpInfo", Fixed = typeof(SUB_SPREAD_MBP_BCAST_ITS) };
			RecordLists[BroadcastTranscodes.TC_INT_CDX_SPREAD_MBP_BCAST] = RecordLists[BroadcastTranscodes.TC_MBP_SPREAD_BCAST];

			AddRecord(typeof(MS_MKTWATCH_BCAST_ITS), typeof(MS_MKTWATCH_BCAST), 3);
			AddRecord(typeof(MS_MBO_MBP_BCAST_ITS), typeof(MS_MBO_MBP_BCAST), 56, 144);
			AddRecord(typeof(MS_MULTIPLE_INDEX_BCAST), typeof(MS_MULTIPLE_INDEX_BCAST), 4, 54, 93);
			AddRecord(typeof(INT_BSE_SESSION_CHANGE_BCAST), typeof(INT_BSE_SESSION_CHANGE_BCAST), 104);
			AddRecord(typeof(EXCH_MKT_STATUS_BCAST_ITS), typeof(EXCH_MKT_STATUS_BCAST), 131, 161, 167, 153, 154, 168, 170);
			AddRecord(typeof(AUTO_FTP_DOWNLOAD_BCAST), typeof(AUTO_FTP_DOWNLOAD_BCAST), 171);
			AddRecord(typeof(INT_COMBINED_INDEX_BCAST), typeof(INT_COMBINED_INDEX_BCAST), 210);
			AddRecord(typeof(INT_DRV_MKT_PIC_DETAIL_BCAST_ITS), typeof(INT_DRV_MKT_PIC_DETAIL_BCAST), 125);
			AddRecord(typeof(INT_DRV_OPEN_INTERST_BCAST_ITS), typeof(INT_DRV_OPEN_INTERST_BCAST), 100);
			AddRecord(typeof(INT_ASSET_OI_ITS), typeof(INT_ASSET_OI), 65, 142, 80);
			AddRecord(typeof(MS_GEN_MESSAGE_BCAST_ITS), typeof(MS_GEN_MESSAGE_BCAST), 7);
			AddRecord(typeof(DRV_MS_GEN_MESSAGE_BCAST_ITS), typeof(DRV_MS_GEN_MESSAGE_BCAST), 19, 57, 73, 143);
			AddRecord(typeof(MS_MARKET_STATUS_CHANGE_BCAST_ITS), typeof(MS_MARKET_STATUS_CHANGE_BCAST), 8, 9, 10, 11, 15, 16);
			AddRecord(typeof(DRV_MS_MARKET_STATUS_CHANGE_BCAST_ITS), typeof(DRV_MS_MARKET_STATUS_CHANGE_BCAST), 58, 59, 60, 61, 74, 75, 76, 77, 78, 94, 95, 96, 97, 98);
			AddRecord(typeof(BCAST_CONNECT_STATUS_ITS), typeof(BCAST_CONNECT_STATUS), 151);
			AddRecord(typeof(INTERNAL_BCAST_ITS), typeof(INTERNAL_BCAST), 201);
			AddRecord(typeof(INTERNAL_BCAST_GROUP_ITS), typeof(INTERNAL_BCAST_GROUP), 203);
			AddRecord(typeof(MS_EQU_SOD_EOD_STATUS_CHANGE_ITS), typeof(MS_EQU_SOD_EOD_STATUS_CHANGE), 164);
			AddRecord(typeof(INT_BSE_NEWS_HEADLINE_BCAST_ITS), typeof(INT_BSE_NEWS_HEADLINE_BCAST), 103);
			AddRecord(typeof(TC_INT_RESEARCH_CALL_DATA_ITS), typeof(TC_INT_RESEARCH_CALL_DATA), 174);
		}

		private static void AddList(Type parent, string countField, string listField, Type[] variants, int typeShift, string priceBase, bool cdx, bool derivative, params int[] transcodes)
		{
			foreach (int transcode in transcodes)
				RecordLists[transcode] = new RecordList { Parent = parent, CountField = countField, ListField = listField, Variants = variants, TypeShift = typeShift, PriceBase = priceBase, Cdx = cdx, Derivative = derivative };
		}

		private static void AddRecord(Type wire, Type mapped, params int[] transcodes)
		{
			foreach (int transcode in transcodes)
				Records[transcode] = new[] { wire, mapped };
		}

		/// <summary>
		/// Maps a packet of the big-endian feed. Byte order is swapped by each wire structure's
		/// Twiddle (which acts while BroadCastConstantVariables.BCastTwiddle is set), and 3-byte
		/// numbers are read high byte first.
		/// </summary>
		public int mapStructures(ref byte[] data, bool isTcp)
		{
			return MapPacket(ref data, true);
		}

		/// <summary>
		/// Maps a packet of the little-endian (Linux) feed: nothing is swapped and 3-byte numbers
		/// are read low byte first.
		/// </summary>
		public int mapStructuresForLinux(ref byte[] data, bool isTcp)
		{
			return MapPacket(ref data, false);
		}

		public int mapStructuresForLinux(ref byte[] data)
		{
			return mapStructuresForLinux(ref data, false);
		}

		/// <summary>
		/// A packet is a 3-byte compression header (IsCompressed, data_len), then the broadcast
		/// header (transcode, record count) and the records. Known broadcasts are rewritten into
		/// the structure their handler reads, with a BCAST_HEADER naming the exchange; any other
		/// packet is handed on as received. Returns the transcode, or -1 for a packet too short to
		/// carry a header.
		/// </summary>
		private int MapPacket(ref byte[] data, bool network)
		{
			if (data.Length < 5)
				return -1;

			int transcode = data[3];
			int count = data[4];
			RecordList list;
			Type[] record;

			if (RecordLists.TryGetValue(transcode, out list))
				data = ConvertStructureTOByte(MapList(list, data, transcode, count, network));
			else if (Records.TryGetValue(transcode, out record))
				data = ConvertStructureTOByte(MapRecord(record[0], record[1], data, transcode, count, network));

			return transcode;
		}

		private object MapRecord(Type wire, Type mapped, byte[] data, int transcode, int count, bool network)
		{
			// Most wire records begin with the broadcast header; the few that do not start after it.
			int offset = wire.GetFields()[0].FieldType == typeof(BCAST_HEADER_ITS) ? 3 : 5;
			object source = Read(wire, data, offset, network);
			if (wire == mapped)
				return source;

			object target = Copy(source, mapped, new Context { Transcode = transcode, Network = network });
			FieldInfo countField = mapped.GetField("NoOfRecords");
			if (countField != null && wire.GetField("NoOfRecords") == null)
				countField.SetValue(target, Convert.ChangeType(count, countField.FieldType));
			return target;
		}

		private object MapList(RecordList list, byte[] data, int transcode, int count, bool network)
		{
			object parent = Blank(list.Parent);
			SetHeader(parent, transcode);
			Array records = (Array)list.Parent.GetField(list.ListField).GetValue(parent);
			Type recordType = records.GetType().GetElementType();

			int offset = 5;
			int mapped = 0;
			while (mapped < count && mapped < records.Length && offset < data.Length)
			{
				Type wire = list.Fixed ?? Variant(list.Variants, (data[offset] >> list.TypeShift) & 0x0F);
				if (wire == null)
					break;

				object source = Read(wire, data, offset, network);
				Context context = new Context { Transcode = transcode, Network = network, List = list, Source = source };
				records.SetValue(Copy(source, recordType, context), mapped);
				offset += Marshal.SizeOf(wire);
				mapped++;
			}

			FieldInfo countField = list.Parent.GetField(list.CountField);
			countField.SetValue(parent, Convert.ChangeType(mapped, countField.FieldType));
			return parent;
		}

		private static Type Variant(Type[] variants, int type)
		{
			return type < variants.Length ? variants[type] : null;
		}

		/// <summary>
		/// Reads one wire structure at offset (a short packet reads as zeros past its end) and
		/// swaps its byte order for the big-endian feed.
		/// </summary>
		private static object Read(Type wire, byte[] data, int offset, bool network)
		{
			int size = Marshal.SizeOf(wire);
			IntPtr pointer = Marshal.AllocHGlobal(size);
			try
			{
				byte[] block = new byte[size];
				if (offset < data.Length)
					Array.Copy(data, offset, block, 0, Math.Min(size, data.Length - offset));
				Marshal.Copy(block, 0, pointer, size);
				object record = Marshal.PtrToStructure(pointer, wire);
				MethodInfo twiddle = wire.GetMethod("Twiddle", Type.EmptyTypes);
				if (network && twiddle != null)
					record = twiddle.Invoke(record, null);
				return record;
			}
			finally
			{
				Marshal.FreeHGlobal(pointer);
			}
		}

		private class Context
		{
			public int Transcode;
			public bool Network;
			public RecordList List;
			public object Source;
		}

		/// <summary>
		/// Builds a structure of type target from a wire structure, field by field through the
		/// field names (and Aliases). Headers take the transcode and the exchange; numbers of any
		/// wire width are converted; prices of the variable-length lists are decoded.
		/// </summary>
		private object Copy(object source, Type target, Context context)
		{
			object result = Blank(target);
			foreach (FieldInfo field in target.GetFields())
			{
				if (field.FieldType == typeof(BCAST_HEADER))
				{
					field.SetValue(result, Header(context.Transcode));
					continue;
				}

				FieldInfo from = SourceField(source.GetType(), field.Name);
				if (from == null)
					continue;

				object value = Value(from.GetValue(source), from.Name, field, context);
				if (value != null)
					field.SetValue(result, value);
			}
			return result;
		}

		private static FieldInfo SourceField(Type source, string name)
		{
			FieldInfo field = source.GetField(name);
			string[] aliases;
			if (field == null && Aliases.TryGetValue(name, out aliases))
			{
				foreach (string alias in aliases)
				{
					field = source.GetField(alias);
					if (field != null)
						break;
				}
			}
			return field;
		}

		private object Value(object value, string wireName, FieldInfo field, Context context)
		{
			Type type = field.FieldType;
			if (value == null)
				return null;

			if (type == typeof(char[]))
			{
				char[] chars = (char[])Blank(field, type);
				if (value is char[])
					Array.Copy((char[])value, chars, Math.Min(chars.Length, ((char[])value).Length));
				else if (field.Name == "mktType" && value is byte)
				{
					char[] text = MarketType(((byte)value) & 0x0F, context.List).ToCharArray();
					Array.Copy(text, chars, Math.Min(chars.Length, text.Length));
				}
				else
					return null;
				return chars;
			}

			if (type.IsArray)
			{
				Array from = (Array)value;
				Array to = (Array)Blank(field, type);
				Type element = type.GetElementType();
				for (int i = 0; i < Math.Min(from.Length, to.Length); i++)
				{
					object item = from.GetValue(i);
					to.SetValue(item.GetType() == element || element.IsPrimitive ? item : Copy(item, element, context), i);
				}
				return to;
			}

			if (type == value.GetType())
				return value;

			if (!type.IsPrimitive)
				return Copy(value, type, context);

			if (value is float || value is double)
				return Convert.ChangeType(value, type);

			long number = Number(value, context.Network);
			if (context.List != null && PriceFields.Contains(wireName))
				return Convert.ChangeType(Price(number, wireName, context), type);
			return Convert.ChangeType(number, type);
		}

		/// <summary>
		/// Prices of the variable-length lists travel in paise (CDX: in 1/MULTIPLIER rupee) as a
		/// base (the list's PriceBase field, Min_Price or LowPrice) plus an offset counted in ticks
		/// of TIKESIZE (CDX: CDXTIKESIZE). A record without its base field carries whole prices.
		/// Returned in rupees.
		/// </summary>
		private double Price(long number, string wireName, Context context)
		{
			RecordList list = context.List;
			double divisor = list.Cdx ? MULTIPLIER : 100;
			FieldInfo baseField = list.PriceBase == null ? null : context.Source.GetType().GetField(list.PriceBase);
			if (baseField == null || wireName == list.PriceBase)
				return number / divisor;

			long basePrice = Number(baseField.GetValue(context.Source), context.Network);
			return (basePrice + number * (list.Cdx ? CDXTIKESIZE : TIKESIZE)) / divisor;
		}

		/// <summary>
		/// Whole numbers of every wire width; a 3-byte number is assembled through byteArrayToInt.
		/// </summary>
		private long Number(object value, bool network)
		{
			byte[] bytes = value as byte[];
			if (bytes != null)
				return network ? byteArrayToInt(new byte[] { 0, bytes[2], bytes[1], bytes[0] }) : byteArrayToInt(new byte[] { 0, bytes[0], bytes[1], bytes[2] });
			return Convert.ToInt64(value);
		}

		/// <summary>
		/// Market type text of an equity record from the low bits of its type byte (the
		/// BroadCastConstantVariables market numbers). Derivative records carry their segment
		/// there, and trade in the normal market.
		/// </summary>
		private static string MarketType(int market, RecordList list)
		{
			if (list != null && list.Derivative)
				return "NL";
			switch (market)
			{
				case BroadCastConstantVariables.NORMAL_MARKET: return "NL";
				case BroadCastConstantVariables.ODDLOT_MARKET: return "OL";
				case BroadCastConstantVariables.SPOT_MARKET: return "SP";
				case BroadCastConstantVariables.AUCTION_MARKET: return "AU";
				default: return string.Empty;
			}
		}

		private static BCAST_HEADER Header(int transcode)
		{
			BCAST_HEADER header = new BCAST_HEADER();
			header.MsgCode = (short)transcode;
			header.ExchID = BseTranscodes.Contains(transcode) ? "BSE"
				: (transcode >= 89 && transcode <= 98) || (transcode >= 140 && transcode <= 144) ? "MCX" : "NSE";
			return header;
		}

		private static void SetHeader(object parent, int transcode)
		{
			parent.GetType().GetField("bHeader").SetValue(parent, Header(transcode));
		}

		/// <summary>
		/// A structure whose fixed-size arrays (and those of its nested structures) are allocated
		/// at their marshalled size, as marshalling needs.
		/// </summary>
		private static object Blank(Type type)
		{
			object result = Activator.CreateInstance(type);
			foreach (FieldInfo field in type.GetFields())
			{
				if (field.FieldType.IsArray)
					field.SetValue(result, Blank(field, field.FieldType));
				else if (!field.FieldType.IsPrimitive && field.FieldType.IsValueType && !field.FieldType.IsEnum)
					field.SetValue(result, Blank(field.FieldType));
			}
			return result;
		}

		private static object Blank(FieldInfo field, Type arrayType)
		{
			MarshalAsAttribute marshal = (MarshalAsAttribute)Attribute.GetCustomAttribute(field, typeof(MarshalAsAttribute));
			Type element = arrayType.GetElementType();
			Array array = Array.CreateInstance(element, marshal == null ? 0 : marshal.SizeConst);
			if (!element.IsPrimitive)
				for (int i = 0; i < array.Length; i++)
					array.SetValue(Blank(element), i);
			return array;
		}

		#endregion
	}
}

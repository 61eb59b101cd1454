using System;

namespace RaldeVia.DrataVex.BcastLib
{
    /// <summary>
    /// Message types that mapBroadcastStructures returns for the updates the RTD server paints.
    /// The mapper returns the packet's transcode, so each value is the transcode of its broadcast;
    /// the MCAST variants are the derivative feed, which decodes to the same structure.
    /// </summary>
    public enum TYPES_PROTOCOLS
    {
        BCAST_NSE_MKT_UPDATE = BroadcastTranscodes.TC_MKT_BCAST,
        BCAST_NSE_MBP_UPDATE = BroadcastTranscodes.TC_MBP_BCAST,
        BCAST_MCAST_NSE_MKT_UPDATE = BroadcastTranscodes.TC_DRV_MKT_BCAST,
        BCAST_MCAST_NSE_MBP_UPDATE = BroadcastTranscodes.TC_DRV_MBP_BCAST,
        BCAST_SPREAD_MBP_UPDATE = BroadcastTranscodes.TC_MBP_SPREAD_BCAST,
        BCAST_CDX_MBP_TO_MKT_UPDATE = BroadcastTranscodes.TC_INT_CDX_MBP_TO_MKT_WATCH_BCAST,
        BCAST_CDX_MBP_UPDATE = BroadcastTranscodes.TC_INT_CDX_MBP_BCAST,
        BCAST_OPEN_INTEREST_UPDATE = BroadcastTranscodes.TC_INT_DRV_OPEN_INTERST,
        BCAST_BSE_MKT_PIC_UPDATE = BroadcastTranscodes.TC_EQU_BSE_MARKET_PIC_BROADCAST,
        BCAST_BSE_MKT_UPDATE = BroadcastTranscodes.TC_EQU_BSE_MARKET_WATCH_BROADCAST,
        BCAST_BSE_TOUCHLINE_UPDATE = BroadcastTranscodes.TC_EQU_BSE_TOUCH_LINE_BROADCAST
    }
}

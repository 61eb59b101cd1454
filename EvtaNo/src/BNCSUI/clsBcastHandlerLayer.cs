/*
 * Receives raw broadcast packets, decodes each by its transaction code into a marshalled
 * structure, and raises a typed event for each code group. For MBP, BSE market-picture and spread
 * packets it also writes a best-level snapshot into shared concurrent collections. The constructor
 * binds the static ServiceInteractionClass and UDPAllocator, sets ports according to the registry
 * broadcast mode, and attaches OnBCastDataArrival to the allocator, so packets start arriving only
 * after construction. The token methods route a subscribe or unsubscribe to a stream chosen from
 * the exchange id and the segment that GetSegment gives; they act only in Streamer mode. Shutdown
 * runs StopServices on a pool thread through StopBcastService and signals _stopServices, which
 * StartBcastServiceWait blocks on.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.MarketWatch;
using System.Threading;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

#endregion USING DIRECTIVES

namespace EvtaNo.BNCSUI
{
    #region BroadCastEvent Declaration
    //Event for BroadCast Data
    public class clsBcastHandlerLayer
    {
        /// <summary>
        /// Handler type shared by OnMBPBcastArrival and OnMBPAssetBcastArrival. Both receive an
        /// INT_MBP_BCAST decoded from the packet array that the mapper left, so a handler gets the
        /// same layout for either event.
        /// </summary>
        public delegate void TC_MBP_BCAST_EventHandler(BroadcastStructures.INT_MBP_BCAST MBP);
        /// <summary>
        /// Raised for transaction codes 2, 52 and 89. It fires before the record loop writes the
        /// best-level snapshot, so a handler that reads BcastUpdateCollection during the call still
        /// sees the previous values for the tokens in this packet.
        /// </summary>
        public event TC_MBP_BCAST_EventHandler OnMBPBcastArrival;

        /// <summary>
        /// Raised for codes 71 and 82. It carries the same structure type as OnMBPBcastArrival, but
        /// packets with these codes never reach BcastUpdateCollection or any shard collection.
        /// </summary>
        public event TC_MBP_BCAST_EventHandler OnMBPAssetBcastArrival;

        /// <summary>
        /// Handler type for both market-watch events. The two events differ only in the transaction
        /// codes that raise them.
        /// </summary>
        public delegate void TC_MKT_BCAST_EventHandler(BroadcastStructures.INT_MKT_BCAST MKT);
        /// <summary>
        /// Raised for codes 1, 51 and 141. All three are decoded as INT_MKT_BCAST.
        /// </summary>
        public event TC_MKT_BCAST_EventHandler OnMKTWatchBcastArrival;

        /// <summary>
        /// Raised only for code 70. The structure has the same INT_MKT_BCAST layout as
        /// OnMKTWatchBcastArrival, so a handler can serve both events.
        /// </summary>
        public event TC_MKT_BCAST_EventHandler OnMKTWatchCdxBcastArrival;

        public delegate void TC_UPDATE_MARKET_WATCH_EventHandler(BroadcastStructures.MS_MBP_BCAST MBP);


        public delegate void TC_EQU_BSE_MKTPIC_BCAST_EventHandler(BroadcastStructures.INT_MKT_WATCH_DETAIL_BCAST_BSE MKTPIC);
        /// <summary>
        /// Raised for code 102 with the BSE market-watch detail layout. Nothing from this packet is
        /// cached.
        /// </summary>
        public event TC_EQU_BSE_MKTPIC_BCAST_EventHandler OnMKTWatchBSEBcastArrival;

        //Update from MarketWatch Event
        public delegate void TC_MKTWATCH_BCAST_EventHandler(BroadcastStructures.MS_MKTWATCH_BCAST MKTWATCH);
        /// <summary>
        /// Raised for code 3 with the MS_MKTWATCH_BCAST layout. This is the only event fed by that
        /// structure.
        /// </summary>
        public event TC_MKTWATCH_BCAST_EventHandler UpdateHMapSQuotefromMktWatch;

        public delegate void TC_INT_DRV_BSE_MARKET_PIC_BROADCAST_EventHandler(BroadcastStructures.INT_DRV_MKT_PIC_DETAIL_BCAST MKTDRV);
        /// <summary>
        /// Raised only for code 125. The INT_DRV_MKT_PIC_DETAIL_BCAST structure goes to this event
        /// and nowhere else, and it is not cached.
        /// </summary>
        public event TC_INT_DRV_BSE_MARKET_PIC_BROADCAST_EventHandler UpdateMktWatchFromMBPDRVBSE;

        public delegate void TC_EQU_BSE_TOUCH_LINE_BCAST_EventHandler(BroadcastStructures.INT_TOUCHLINE_INFO TOUCHLINE);
        /// <summary>
        /// Raised for code 106. Touch-line packets are forwarded to subscribers and not written to
        /// any collection.
        /// </summary>
        public event TC_EQU_BSE_TOUCH_LINE_BCAST_EventHandler OnTouchLineBcastArrival;

        public delegate void TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE TOUCHLINE);
        /// <summary>
        /// Raised for code 101 before that same packet is written into BcastUpdateCollection and
        /// into the BSE shard collections.
        /// </summary>
        public event TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler OnMKTPICBcastArrival;


        public delegate void DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler(BroadcastStructures.MS_MBO_MBP_BCAST MBO_MB_BCAST);
        /// <summary>
        /// Raised for codes 56 and 144, both decoded as MS_MBO_MBP_BCAST.
        /// </summary>
        public event DRV_TC_MBO_MBP_UPDATE_BCAST_EventHandler OnMBO_MBP_BcastArrival;



        /// <summary>
        /// Handler type for both index events. Both carry an MS_MULTIPLE_INDEX_BCAST, and only the
        /// transaction code decides which event fires.
        /// </summary>
        public delegate void MS_MULTIPLE_INDEX_BCAST_EventHandler(BroadcastStructures.MS_MULTIPLE_INDEX_BCAST MBO_MB_BCAST);
        /// <summary>
        /// Raised for code 4.
        /// </summary>
        public event MS_MULTIPLE_INDEX_BCAST_EventHandler OnMULTIPLE_INDEX_BCAST_BcastArrival;
        /// <summary>
        /// Raised for codes 54 and 93. Code 4 uses the same layout but goes to
        /// OnMULTIPLE_INDEX_BCAST_BcastArrival instead.
        /// </summary>
        public event MS_MULTIPLE_INDEX_BCAST_EventHandler OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival;


        public delegate void BcastFixHealth_EventHandler(BroadcastStructures.BCAST_CONNECT_STATUS lobjStruct);
        /// <summary>
        /// Raised for code 151 with the BCAST_CONNECT_STATUS structure read from the packet.
        /// </summary>
        public event BcastFixHealth_EventHandler BcastFixHealth;

        public delegate void BSE_SESSION_CHANGE_BCAST_EventHandler(BroadcastStructures.INT_BSE_SESSION_CHANGE_BCAST lobjStruct);
        /// <summary>
        /// Raised for code 104 with the BSE session-change structure.
        /// </summary>
        public event BSE_SESSION_CHANGE_BCAST_EventHandler OnTC_SESSION_CHANGE_BCAST;

        public delegate void TC_MARKET_CHANGE_SESSION_MSG_BCAST_EventHandler(string segment, int transcode);
        /// <summary>
        /// Raised with a one-letter segment and the code: "E" for 8 and 9, "D" for 58 and 59, "G"
        /// for 94 and 95. The other status codes in those groups only produce a system message and
        /// never reach this event.
        /// </summary>
        public event TC_MARKET_CHANGE_SESSION_MSG_BCAST_EventHandler TC_MARKET_CHANGE_SESSION_MSG_BCAST;




        public delegate void BSE_OnUpdateIniBSEMarketStatusBcast_EventHandler(BroadcastStructures.EXCH_MKT_STATUS_BCAST lobjStruct);
        /// <summary>
        /// Raised for two code groups, 131/161/167 and 153/154/168/170, whichever exchange sent
        /// them. In both groups the handler runs before any open order entry form is refreshed.
        /// </summary>
        public event BSE_OnUpdateIniBSEMarketStatusBcast_EventHandler OnUpdateIniBSEMarketStatusBcast;



        public delegate void MS_MULTIPLE_INDEX_BSE_BCAST_EventHandler(BroadcastStructures.INT_COMBINED_INDEX_BCAST BSE_MB_BCAST);
        /// <summary>
        /// Raised for code 210 with the combined index layout.
        /// </summary>
        public event MS_MULTIPLE_INDEX_BSE_BCAST_EventHandler OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival;

        public delegate void TC_MBP_SPREAD_BCAST_EventHandler(BroadcastStructures.INT_SPREAD_MBP_BCAST MBP);
        /// <summary>
        /// Raised for code 66, before the rows of that spread packet are cached.
        /// </summary>
        public event TC_MBP_SPREAD_BCAST_EventHandler OnSpreadMBPBcastArrival;

        /// <summary>
        /// Raised for code 81. These spreads are forwarded only and are not cached.
        /// </summary>
        public event TC_MBP_SPREAD_BCAST_EventHandler OnCDXSpreadMBPBcastArrival;

        public delegate void GRAB_FIX_OI_REQUEST_EventHandler(FIX_OI_REQUEST FixOIRequest);
        /// <summary>
        /// Raised for code 87. The structure type comes from the interactive structures namespace,
        /// not from BroadcastStructures.
        /// </summary>
        public event GRAB_FIX_OI_REQUEST_EventHandler OnGrabFixOIBcastArrival;


        public delegate void GRAB_OI_ACCEPT_BCAST_EventHandler(INT_ERRORRESPONCESEND GrabOIAcceptResponse);
        /// <summary>
        /// Raised for code 88, also with an interactive-layer structure.
        /// </summary>
        public event GRAB_OI_ACCEPT_BCAST_EventHandler OnGrabOIAcceptBcastArrival;




        /// <summary>
        /// Shared service handle behind every subscribe, unsubscribe, message toggle and stop call
        /// in this class. It stays null until the constructor assigns it, so those methods throw
        /// before that point and their catch blocks log the error.
        /// </summary>
        public static ServiceInteractionClass _BcastIteraction;
        /// <summary>
        /// Receiver of the raw packets. The constructor picks its port by broadcast mode, and
        /// StopServices disposes the port that the same mode test selects.
        /// </summary>
        private static UDPAllocator _UDPAllocator;

        #endregion

        #region BroadCast Port Number definition
        /// <summary>
        /// Port used for SetIncomingPort and for the allocator in every mode other than
        /// ORSMultiCast and ORSTcp.
        /// </summary>
        public static int _RecevingPortNo = 6455;
        /// <summary>
        /// Allocator port for the two ORS modes. Both port fields are public static and writable;
        /// if either is changed between construction and StopServices, the port that is disposed
        /// differs from the one that was opened.
        /// </summary>
        public static int _RecevingPortNo_Sel = 9012;
        #endregion

        /// <summary>
        /// Id passed to ServiceInteractionClass.GetInstance in the constructor and to
        /// RemoveInstance in StopServices. Both calls must use the same value for the removal to
        /// reach the instance that was set up.
        /// </summary>
        private static short InstanceID = 1;



        #region GT Changes
        /// <summary>
        /// Handler type for code 201. It receives the structure after Twiddle has been called on
        /// it, together with the transaction code.
        /// </summary>
        public delegate void DelegateForCrossThradingBcast(BroadcastStructures.INTERNAL_BCAST outInternalBcast, int transcode);
        /// <summary>
        /// Raised for code 201.
        /// </summary>
        public event DelegateForCrossThradingBcast BroadCastRMSMessages;

        public delegate void DelegateForCrossThradingGroupBcast(BroadcastStructures.INTERNAL_BCAST_GROUP outInternalBcastGroup, int transcode);
        /// <summary>
        /// Raised for code 203 with the group structure and the code.
        /// </summary>
        public event DelegateForCrossThradingGroupBcast BroadCastGroupRMSMessages;
        #endregion GT Changes

        #region Open Interest Event

        public delegate void TC_DRV_OPEN_INTEREST_BCAST_EventHandler(BroadcastStructures.INT_DRV_OPEN_INTERST_BCAST OpenInterestBcast);
        /// <summary>
        /// Raised for code 100 with the derivative open-interest structure.
        /// </summary>
        public event TC_DRV_OPEN_INTEREST_BCAST_EventHandler OnOpenInterestBcastArrival;

        public delegate void TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(BroadcastStructures.INT_ASSET_OI OpenInterestBcast);
        /// <summary>
        /// Raised for codes 65 and 142.
        /// </summary>
        public event TC_DRV_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler OnOpenInterestDrvBcastArrival;

        public delegate void TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler(BroadcastStructures.INT_ASSET_OI OpenInterestBcast);
        /// <summary>
        /// Raised for code 80. It uses the same INT_ASSET_OI layout as
        /// OnOpenInterestDrvBcastArrival but is a separate event.
        /// </summary>
        public event TC_CDX_MKT_MVMT_OPEN_INTEREST_BCAST_EventHandler OnOpenInterestCdxBcastArrival;
        #endregion



       #region GT Changes
        public delegate void DelegateSecurityMasterUpdateBcast(int transcode);
        /// <summary>
        /// Raised for codes 155 to 158 with only the code. No packet body is decoded for these
        /// codes.
        /// </summary>
        public event DelegateSecurityMasterUpdateBcast SecurityMasterUpdateBcast;
       #endregion GT Changes



        public delegate void TC_INT_SERVER_TIME_BCAST_EventHandler(BroadcastStructures.SERVER_TIME_BCAST outServerTime);
        /// <summary>
        /// Raised for code 99. Of the fields in the SERVER_TIME_BCAST that handlers receive, only
        /// ServerTime comes from the packet.
        /// </summary>
        public event TC_INT_SERVER_TIME_BCAST_EventHandler OnServerTimeBcastArrival;



        public delegate void TC_INT_EQU_SOD_EOD_STATUS_CHANGE_EventHandler(BroadcastStructures.MS_EQU_SOD_EOD_STATUS_CHANGE EquSodEodStatusChange);
        /// <summary>
        /// Raised for code 164.
        /// </summary>
        public event TC_INT_EQU_SOD_EOD_STATUS_CHANGE_EventHandler OnEquSodEodStatusChange;


        public delegate void TC_INT_SEC_CHANGE_BCAST_RESP_EventHandler(int transcode);
        /// <summary>
        /// Raised for codes 160 and 162 with only the code.
        /// </summary>
        public event TC_INT_SEC_CHANGE_BCAST_RESP_EventHandler OnSecChangeBcast;



        public delegate void TC_INT_EQU_PORTFOLIO_FTP_BCAST_EventHandler(int transcode);
        /// <summary>
        /// Raised for code 166 with only the code.
        /// </summary>
        public event TC_INT_EQU_PORTFOLIO_FTP_BCAST_EventHandler OnPortfolioFTPBcast;

        public delegate void DelegateForOIVMsgBcast(string msg);
        /// <summary>
        /// Raised only for code 19, with the prefixed text that is also sent as a system message.
        /// </summary>
        public event DelegateForOIVMsgBcast BroadCastOIVMessage;

        #region SpaceBar
        /// <summary>
        /// Its single string parameter matches AddCdxDrvToken, so AddTokenIdToBcast can wrap that
        /// service method and start it with BeginInvoke.
        /// </summary>
        public delegate void DelegateAddMulSec(string ToknId);
        #endregion SpaceBar

        #region FTP File Versioning Broadcast

        public delegate void DelegateForFtpFileUpdate(short fileId);
        /// <summary>
        /// Raised for code 171 with the file number read from the packet.
        /// </summary>
        public event DelegateForFtpFileUpdate FtpFileBcast;

        #endregion FTP File Versioning Broadcast




        public delegate void delForResearchData(Byte[] data);
        /// <summary>
        /// Raised for code 174 with the whole packet array.
        /// </summary>
        public event delForResearchData TC_INT_RESEARCH_DATA_Received;

         #region USER DEFINED FUNCTIONS/EVENTS
         #region  AddRemoveTokenIdToBcast
        
        /// <summary>
        /// Subscribes or unsubscribes one token on the streamer, choosing the stream from the
        /// exchange and the segment code of the security. This only acts in Streamer mode. An empty
        /// exchange, token or security id makes it do nothing. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        public void AddRemoveTokenIdToBcast(BcastEntry BCastRecv)
        {
            // The try also covers the segment lookup, so a null SecId, which throws at Trim, ends
            // as a log entry and leaves the subscriptions unchanged.
            try
            {
                // false means subscribe. It becomes true only for an unsubscribe request, and
                // every branch below tests it to pick the Add or Remove call.
                bool flag = false;
                // In any other broadcast mode the method returns without a service call and
                // without logging.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                {
                    // Starts empty, so a SecId that is missing from GetSegment is routed by the
                    // default branches.
                    string marketType = "";
                    // The segment is looked up by the trimmed SecId. An unknown SecId leaves
                    // marketType empty, so NSE falls to the default derivative stream, MCX and
                    // NCDEX fall to NseDrv, and BSE does nothing.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(BCastRecv.SecId.Trim()))
                    {
                        // The value is matched by exact string in the switches below, so a
                        // lower-case "e" or a padded " E" would not match case "E" and would take
                        // the default route.
                        marketType = clsBALCommon.gobjclsVariable.GetSegment[BCastRecv.SecId.Trim()];
                    }
                    // Only empty strings are rejected here. A null exchId passes this test and
                    // then matches no exchange case, so the call does nothing.
                    if (!(BCastRecv.exchId == string.Empty || BCastRecv.Token == string.Empty || BCastRecv.SecId == string.Empty))
                    {
                        // Only the exact string "DEL" means unsubscribe. Any other value,
                        // including lower case or null, means subscribe.
                        if ("DEL".Equals(BCastRecv.AddDel))
                        {
                            flag = true;
                        }
                          // Exchange ids other than the four cases below, including ids in another
                          // letter case such as "nse", fall out of the switch and nothing happens.
                          switch (BCastRecv.exchId)
                         {
                            case "NSE":
                                // For example, a SecId whose segment is "E" on "NSE" goes to the
                                // NSE equity stream, "F" or "C" goes to the Cdx/Drv stream, and
                                // any other value goes to the NSE derivative stream.
                                switch (marketType)
                                {
                                    case "E":
                                        {
                                            if (flag)
                                            {
                                                // The token string is passed to the service as
                                                // given; unlike SecId, it is not trimmed.
                                                _BcastIteraction.RemoveNseEquToken(BCastRecv.Token);
                                            }
                                            else
                                            {
                                                _BcastIteraction.AddNseEquToken(BCastRecv.Token);
                                            }
                                            break;
                                        }
                                    // Segments F and C share the Cdx/Drv stream on both NSE and
                                    // BSE.
                                    case "F":                                    
                                    case "C":
                                        {
                                            if (flag)
                                            {
                                                _BcastIteraction.RemoveCdxDrvToken(BCastRecv.Token);
                                            }
                                            else
                                            {
                                                _BcastIteraction.AddCdxDrvToken(BCastRecv.Token);
                                            }
                                            break;
                                        }
                                    // This branch also takes segments such as "G" on NSE, which
                                    // are subscribed on the NSE derivative stream.
                                    default:
                                        {
                                            if (flag)
                                            {
                                                _BcastIteraction.RemoveNseDrvToken(BCastRecv.Token);
                                            }
                                            else
                                            {
                                                _BcastIteraction.AddNseDrvToken(BCastRecv.Token);
                                            }
                                            break;
                                        }
                                }
                                break;
                            case "BSE":
                                // BSE uses the same segment lookup as NSE, but it has no
                                // derivative fallback for other segments.
                                switch (marketType)
                                {
                                    case "E":
                                        {
                                            if (flag)
                                            {
                                                _BcastIteraction.RemoveBseEquToken(BCastRecv.Token);
                                            }
                                            else
                                            {
                                                _BcastIteraction.AddBseEquToken(BCastRecv.Token);
                                            }
                                            break;
                                        }
                                    case "F":
                                    case "C":
                                        {
                                            if (flag)
                                            {
                                                _BcastIteraction.RemoveCdxDrvToken(BCastRecv.Token);
                                            }
                                            else
                                            {
                                                _BcastIteraction.AddCdxDrvToken(BCastRecv.Token);
                                            }
                                            break;
                                        }
                                    // A BSE security whose segment is neither E, F nor C is
                                    // neither added nor removed.
                                    default:
                                        {

                                            break;
                                        }
                                }

                                break;
                            // MCX and NCDEX do not switch on the segment; they only test whether
                            // it is "G".
                            case "MCX":
                                // On MCX and NCDEX only segment G goes to the commodity stream.
                                // Every other segment is routed through the NseDrv token calls.
                                if ("G" == marketType)
                                {
                                    if (flag)
                                    {
                                        _BcastIteraction.RemoveMcxCmdToken(BCastRecv.Token);
                                    }
                                    else
                                    {
                                        _BcastIteraction.AddMcxCmdToken(BCastRecv.Token);
                                    }
                                }
                                else
                                {
                                    if (flag)
                                    {
                                        _BcastIteraction.RemoveNseDrvToken(BCastRecv.Token);
                                    }
                                    else
                                    {
                                        _BcastIteraction.AddNseDrvToken(BCastRecv.Token);
                                    }
                                }
                             break;
                            case "NCDEX":
                                if ("G" == marketType)
                                {
                                    if (flag)
                                    {
                                        _BcastIteraction.RemoveNCdexCmdToken(BCastRecv.Token);
                                    }
                                    else
                                    {
                                        _BcastIteraction.AddNcdexCmdToken(BCastRecv.Token);
                                    }
                                }
                                else
                                {
                                    if (flag)
                                    {
                                        _BcastIteraction.RemoveNseDrvToken(BCastRecv.Token);
                                    }
                                    else
                                    {
                                        _BcastIteraction.AddNseDrvToken(BCastRecv.Token);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged at debugging level and the method returns normally, so the
                // caller cannot tell a failed subscription from a successful one.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Debugging, ex);
            }
        }
        #endregion        


        #region AddTokenIdToBcast
         /// <summary>
         /// Subscribes a token by exchange and instrument id. Unlike AddRemoveTokenIdToBcast, this
         /// indexes GetSegment directly. An instId that is not in the map throws, and the catch
         /// below logs it, so nothing is subscribed.
         /// </summary>
         public void AddTokenIdToBcast(string exchId, string tokenId,string instId)
        {
             // Unlike AddRemoveTokenIdToBcast, this method has no add/delete flag and only
             // subscribes.
             try
             {
                 
                 // These comparisons do not reject null arguments. A null instId throws at Trim
                 // inside the branch, and the catch below logs it.
                 if ( clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer && exchId != string.Empty && tokenId != string.Empty && instId != string.Empty)
                {
                   
                    // Exchange ids are matched case-sensitively. An id that matches none of the
                    // four branches leaves the method without a call.
                    if (exchId == "NSE")
                    {
                        // The lookup key is trimmed and upper-cased here. RemoveTokenIdFromBcast
                        // trims it but does not upper-case it, so the same instId can resolve
                        // differently in the two methods.
                        if ( clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "E")
                        {
                            _BcastIteraction.AddNseEquToken(tokenId);
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "F" || clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "C")
                        {
                            // NSE F/C subscriptions go through a delegate's BeginInvoke, so this
                            // call returns before the token is added. The delegate runs on a
                            // thread-pool thread, and any exception it throws is not seen by the
                            // catch here.
                            DelegateAddMulSec AddMulSec = _BcastIteraction.AddCdxDrvToken;
                            // Only this branch runs asynchronously; the BSE F/C branch below adds
                            // its token synchronously.
                            AddMulSec.BeginInvoke( tokenId , null, null);
                        }
                        else
                        {
                            // Any NSE segment other than E, F and C lands here, including "G",
                            // because NSE has no commodity branch.
                            _BcastIteraction.AddNseDrvToken(tokenId);
                        }
                    }
                    else if (exchId == "MCX")
                    {
                        // MCX splits on "G" only: the commodity stream for "G", the NSE derivative
                        // stream for every other segment.
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "G")
                        {
                            _BcastIteraction.AddMcxCmdToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.AddNseDrvToken(tokenId);
                        }
                    }
                    else if (exchId == "NCDEX")
                    {
                        // NCDEX uses the same "G" rule with its own commodity stream.
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "G")
                        {
                            _BcastIteraction.AddNcdexCmdToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.AddNseDrvToken(tokenId);
                        }
                    }
                    else if (exchId == "BSE")
                    {
                        // For BSE only segments E, F and C subscribe; F and C go to the Cdx
                        // stream, as in AddRemoveTokenIdToBcast. Any other segment is ignored here.
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "E")
                        {
                            _BcastIteraction.AddBseEquToken(tokenId);
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "F" || clsBALCommon.gobjclsVariable.GetSegment[instId.Trim().ToUpper()] == "C")
                        {
                            _BcastIteraction.AddCdxDrvToken(tokenId);
                        }
                    }
                }
             }
             catch (Exception ex)
             {
                 // A GetSegment miss for an unknown instId also ends here. It is logged at
                 // debugging level and not rethrown.
                 clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Debugging, ex);
               
             }
        }
        #endregion



         #region RemoveTokenIdFromBcast
        /// <summary>
        /// Unsubscribes a token. The routing mirrors AddTokenIdToBcast, with one difference: the
        /// last branch is an else, so any exchange other than NSE, MCX or NCDEX is treated as BSE.
        /// </summary>
        public void RemoveTokenIdFromBcast(string exchId, string tokenId,string instId)
        {
            // Exceptions, including a GetSegment miss for an unknown instId, are logged and
            // swallowed, as in the add methods.
            try
            {
                // Outside Streamer mode, or when any argument is empty, nothing is removed.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer && exchId != string.Empty && tokenId != string.Empty && instId != string.Empty)
                {
                   if (exchId == "NSE")
                    {
                        // The key is trimmed but keeps its case. If GetSegment holds "ABC", an
                        // instId of "abc" finds it in AddTokenIdToBcast but misses here.
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "E")
                        {
                            _BcastIteraction.RemoveNseEquToken(tokenId);
                        }
                        else if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "F" || clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "C")
                        {
                            // NSE F/C removal is synchronous, while AddTokenIdToBcast adds these
                            // tokens through BeginInvoke, so a remove issued right after an add
                            // can reach the service before the add does.
                            _BcastIteraction.RemoveCdxDrvToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.RemoveNseDrvToken(tokenId);
                        }
                    }
                    else if (exchId == "MCX")
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "G")
                        {
                            _BcastIteraction.RemoveMcxCmdToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.RemoveNseDrvToken(tokenId);
                        }
                    }
                    else if (exchId == "NCDEX")
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "G")
                        {
                            _BcastIteraction.RemoveNCdexCmdToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.RemoveNseDrvToken(tokenId);
                        }
                    }
                    else
                    {
                        // On this fallback branch a segment other than E goes to
                        // RemoveCdxDrvToken, and that includes an empty or unknown segment.
                        if (clsBALCommon.gobjclsVariable.GetSegment[instId.Trim()] == "E")
                        {
                            _BcastIteraction.RemoveBseEquToken(tokenId);
                        }
                        else
                        {
                            _BcastIteraction.RemoveCdxDrvToken(tokenId);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Debugging, ex);
                          
            }
        }
        #endregion





        #region GeneralMsgMessageBCast
        /// <summary>
        /// Turns each general-message broadcast on or off from its "Y" flag and mirrors the result
        /// into the clsVariables booleans. Nothing is changed unless an NSE cash or NSE derivative
        /// login is active. Any value other than "Y", including null, disables the broadcast.
        /// </summary>
        public void GeneralMsgMessageBCast()
        {
            // Each toggle calls the service first and then sets its flag. If a service call
            // throws, that flag and all later ones keep their previous values.
            try
            {
                // When neither login flag is set, the service and all four booleans are left as
                // they were.
                if (clsVariables.gblnNSE || clsVariables.gblnNSEDrv)
                {
                    // The test is exact and case-sensitive, so "y" counts as disabled.
                    if (clsBALCommon.gobjclsVariable.NseAuctionGen == "Y")
                    {
                        _BcastIteraction.EnableAuctionMessageBCast();
                        clsVariables.NseAuctionGenMsgBool = true;
                    }
                    else
                    {
                        _BcastIteraction.DisableAuctionMessageBCast();
                        clsVariables.NseAuctionGenMsgBool = false;
                    }
                    if (clsBALCommon.gobjclsVariable.NseGen == "Y")
                    {
                        _BcastIteraction.EnableNseEquGeneralMessageBCast();
                        clsVariables.NseGenMsgBool = true;
                    }
                    else
                    {
                        _BcastIteraction.DisableNseEquGeneralMessageBCast();
                        clsVariables.NseGenMsgBool = false;
                    }
                    if (clsBALCommon.gobjclsVariable.NseDrvGen == "Y")
                    {
                        _BcastIteraction.EnableNseDrvGeneralMessageBCast();
                        clsVariables.NseDrvGenMsgBool = true;
                    }
                    else
                    {
                        _BcastIteraction.DisableNseDrvGeneralMessageBCast();
                        clsVariables.NseDrvGenMsgBool = false;
                    }
                    // The MCX toggle is also inside the NSE login check, so it is not applied when
                    // neither NSE login is active.
                    if (clsBALCommon.gobjclsVariable.McxCmdGen == "Y")
                    { 
                        _BcastIteraction.EnableMcxCmdGeneralMessageBCast();
                        clsVariables.McxCmdGenMsgBool = true;
                    }
                    else 
                    {
                        _BcastIteraction.DisableMcxCmdGeneralMessageBCast();
                        clsVariables.McxCmdGenMsgBool = false;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Debugging, ex);
                
            }
        }
        #endregion


        #region CONSTRUCTOR
        /// <summary>
        /// Binds the shared ServiceInteractionClass for InstanceID and configures it. The static
        /// fields are reassigned on every construction, so all instances share the last service and
        /// allocator that were set up.
        /// </summary>
        public clsBcastHandlerLayer()
        {
            // GetInstance always receives the fixed InstanceID, and every instance of this class
            // stores the result in the same static field.
            _BcastIteraction = ServiceInteractionClass.GetInstance(InstanceID);

            // Ports and stream requests are set only outside the two ORS modes. In ORS modes the
            // allocator is the only receiver that is configured.
            if (clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.ORSMultiCast && clsVariables.RegistryBCastMode != clsConstantsEnums.EnumBCastMode.ORSTcp)
            {
                // In every non-ORS mode the incoming port is _RecevingPortNo, the same port the
                // allocator is obtained for further down.
                _BcastIteraction.SetIncomingPort(_RecevingPortNo);
                // isMultiCast only chooses between the plain ports and the shifted multicast
                // ports. Both paths set all seven exchange and internal ports.
                if(!clsVariables.isMultiCast)
                { 
                    // Unicast sets the configured ports unchanged; for example a BseEquPort of
                    // 7000 is set as 7000.
                    _BcastIteraction.SetBseEquPort(clsVariables.BseEquPort);
                    _BcastIteraction.SetCdxPort(clsVariables.CdxPort);
                    _BcastIteraction.SetNseDrvPort(clsVariables.NseDrvPort);
                    _BcastIteraction.SetNseEquPort(clsVariables.NseEquPort);
                    _BcastIteraction.SetInternalPort(clsVariables.CommonPort);
                    _BcastIteraction.SetMCXCmdPort(clsVariables.McxPort);
                    _BcastIteraction.SetNcdexCmdPort(clsVariables.NcdexPort);
                }
                else
                {
                    // The multicast group id is set before the ports, and only on this path.
                    _BcastIteraction.SetMulticastGroupID(clsVariables.MulticastGroupID);
                    // In multicast mode every exchange port is shifted by 100; for example a
                    // configured NseEquPort of 7000 listens on 7100. The internal/common port is
                    // not shifted.
                    _BcastIteraction.SetBseEquPort(clsVariables.BseEquPort + 100);
                    _BcastIteraction.SetCdxPort(clsVariables.CdxPort + 100);
                    _BcastIteraction.SetNseDrvPort(clsVariables.NseDrvPort + 100);
                    _BcastIteraction.SetNseEquPort(clsVariables.NseEquPort + 100);
                    _BcastIteraction.SetInternalPort(clsVariables.CommonPort);
                    _BcastIteraction.SetMCXCmdPort(clsVariables.McxPort + 100);
                    _BcastIteraction.SetNcdexCmdPort(clsVariables.NcdexPort + 100);


                }

                // Stream requests start only in Streamer mode. The NCDEX port is set above, but no
                // NCDEX request is started here.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
                {
                    // Non-ORS modes other than Streamer set the ports but start no stream
                    // requests.
                    _BcastIteraction.StartBseEquRequest();
                    _BcastIteraction.StartCdxRequest();
                    _BcastIteraction.StartNseDrvRequest();
                    _BcastIteraction.StartNseEquRequest();
                    _BcastIteraction.StartMcxCmdRequest();
                    _BcastIteraction.StartInternalPortRequest();
                }
            }
               

            // This test is the exact complement of the mode test above, so each mode takes exactly
            // one allocator branch.
            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSMultiCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSTcp)
            {
                // ORS modes receive on _RecevingPortNo_Sel (9012). All other modes receive on
                // _RecevingPortNo (6455). StopServices must dispose the same port that is chosen
                // here.
                _UDPAllocator = UDPAllocator.GetInstance(_RecevingPortNo_Sel); //using Allocator.GetInstance method to instatiate 
            }
            else
            {
                 _UDPAllocator = UDPAllocator.GetInstance(_RecevingPortNo); //using Allocator.GetInstance method to instatiate 
            }

            // For the listed organisations the data handler is attached only when the protocol is
            // not PB, so with PB no broadcast reaches OnBCastDataArrival. All other organisations
            // always attach it.
            if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
            { 
                    // The PB check applies only to these organisations. When it skips the handler,
                    // the allocator has still been obtained above, only without this class's
                    // handler.
                    if(!(clsVariables.protocolType == clsConstantsEnums.EnumProtocol.PB))
                    {
                        _UDPAllocator.OnBCastDataArrival += new BCastDataHandler(OnBCastDataArrival);
                    }
            }
            else
            {
                // Each constructor call adds one subscription of its own instance's handler to the
                // allocator it obtained.
                _UDPAllocator.OnBCastDataArrival += new BCastDataHandler(OnBCastDataArrival); 
            }
		}
		#endregion

		#region IniBcastService
		public void IniBcastService()
		{
		}
		#endregion

        #region OnBCastDataArrival
		/// <summary>
		/// Decodes one raw broadcast packet by its transaction code and dispatches it. Every
		/// exception is caught and logged, so one bad packet never stops the receive loop.
		/// </summary>
		public  void OnBCastDataArrival(byte [] data)
		{
			// Exceptions from mapping, decoding or any event handler fall to the outer catch, and
			// the rest of that packet is skipped.
			try
			{
				// A new mapper object is built for every packet and dropped when the call ends.
				mapBroadcastStructures mapBcastStruct = new mapBroadcastStructures();
				// An empty packet is dropped before any mapping. A null packet throws on Length
				// and is logged by the outer catch.
				if (data.Length==0)
				{
					return;
				}
                                
				// If the mapper returns 0, no case matches, and the packet is logged in the
				// default case as an unknown code.
				int MessageType=0;

                // The Twiddle setting picks which mapper parses the packet. gbTcpChk is passed
                // through to tell the mapper whether the packet came over TCP. The mapper takes
                // data by ref, and the structures below are read from the array it leaves.
                if (clsBALCommon.gobjclsVariable.Twiddle)
                {
                    // Both mapper methods receive the same TCP flag; only the Twiddle setting
                    // decides which method runs.
                    if (clsVariables.gbTcpChk)
                        MessageType = mapBcastStruct.mapStructures(ref data, true);
                    else
                        MessageType = mapBcastStruct.mapStructures(ref data, false);
                }
                else
                {
                    if (clsVariables.gbTcpChk)
                        MessageType = mapBcastStruct.mapStructuresForLinux(ref data, true);
                    else
                        MessageType = mapBcastStruct.mapStructuresForLinux(ref data, false);
                }

                // Each case decodes data with BcastStructureFactory into the structure for its
                // code. Codes that share a layout are grouped under one set of labels.
                switch (MessageType)
                {
                    // A result of -1 from the mapper means the packet is ignored without logging.
                    case -1:
                        break;
                    case 2:
                    case 52:
                    case 89:
                        // Codes 2, 52 and 89 share one MBP layout. Subscribers are raised first,
                        // then the shared caches are updated for each record.
                        BroadcastStructures.INT_MBP_BCAST MBP;
                        {
                            //MBO//MBP
                            MBP = BcastStructureFactory<BroadcastStructures.INT_MBP_BCAST>.GetStructure(data);
                            // Handlers run synchronously on the thread that delivered the packet,
                            // so a slow handler delays the cache update below.
                            if (OnMBPBcastArrival != null)
                            {
                                OnMBPBcastArrival(MBP);
                            }
                            // If NoOfRecords is larger than the MboMbpData array, indexing throws,
                            // the outer catch logs it, and the records after that point are not
                            // cached.
                            for (int iLoopCount = 0; iLoopCount < MBP.NoOfRecords; iLoopCount++)
                            {
                                // The cache key is the token id followed by the trimmed exchange
                                // id with no separator; for example token 500325 from "BSE" gives
                                // "500325BSE".
                                string sToken = MBP.MboMbpData[iLoopCount].Token_Id.ToString() + MBP.bHeader.ExchID.Trim();
                                clsVariables.BcastData objData = new clsVariables.BcastData();
                                objData.exchange = MBP.bHeader.ExchID.Trim();
                                objData.exchangeSecuityId = MBP.MboMbpData[iLoopCount].Token_Id;
                                // The market type comes from the packet field through getString.
                                // The BSE market-picture and spread cases use fixed types instead.
                                objData.marketType = clsBALCommon.gobjclsFunction.getString(MBP.MboMbpData[iLoopCount].mktType);
                                // Only the best level, MBPRecords[0], is cached. Deeper levels
                                // reach only the event subscribers.
                                objData.buyPrice = MBP.MboMbpData[iLoopCount].MBPRecords[0].BuyPrice;
                                objData.buyQuantity = MBP.MboMbpData[iLoopCount].MBPRecords[0].BuyQty;
                                objData.sellPrice = MBP.MboMbpData[iLoopCount].MBPRecords[0].SellPrice;
                                objData.sellQuantity = MBP.MboMbpData[iLoopCount].MBPRecords[0].SellQty;
                                // The remaining fields are copied as they arrive, with no scaling
                                // or conversion.
                                objData.lastTradedPrice = MBP.MboMbpData[iLoopCount].LastTradedPrice;
                                objData.volume = MBP.MboMbpData[iLoopCount].VolTradedToday;
                                objData.averageTradedPrice = MBP.MboMbpData[iLoopCount].AverageTradePrice;
                                objData.netPriceChange = MBP.MboMbpData[iLoopCount].NetPriceChange;

                                // The ContainsKey/TryAdd pair can lose a race to another writer.
                                // In that case TryAdd returns false and this record is not stored.
                                if (!clsBALCommon.gobjclsVariable.BcastUpdateCollection.ContainsKey(sToken))
                                {
                                    // The snapshot under sToken is the last record written for
                                    // that token and exchange by any packet type that builds the
                                    // same key.
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryAdd(sToken, objData);
                                }
                                else
                                {
                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                    // objTemp only supplies the comparison value for TryUpdate.
                                    // The object created for it is replaced by the out parameter.
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryGetValue(sToken, out objTemp);
                                    // TryUpdate only replaces the value if it still equals the one
                                    // just read. If another thread changed it in between, this
                                    // update is dropped and the newer value stays.
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryUpdate(sToken, objData, objTemp);
                                }

                                // Token2OiMap links an exchange token to one or more market-watch
                                // row ids. Each id is written into one of ten shard collections
                                // chosen by its last digit.
                                if (clsBALCommon.gobjclsVariable.Token2OiMap.ContainsKey(sToken))
                                {
                                    // A token with no row ids in Token2OiMap is cached only in
                                    // BcastUpdateCollection.
                                    System.Collections.Generic.List<System.Double> lstOiList = new System.Collections.Generic.List<System.Double>();
                                    lstOiList = clsBALCommon.gobjclsVariable.Token2OiMap[sToken];
                                    // Reused across row ids; each branch resets it before the out
                                    // call.
                                    string sMarketWatchToken = string.Empty;
                                    // Row ids are doubles, so the shard is found with a
                                    // floating-point remainder and not integer modulo.
                                    foreach (double dOiToken in lstOiList)
                                    {
                                        Double dOiRem = 0;
                                        // The shard is the id modulo 10; for example 123457 % 10 =
                                        // 7 selects BcastReadCollection7 and BcastCollection7.
                                        dOiRem = dOiToken % 10;
                                        try
                                        {
                                            // The switch matches on the string form of the
                                            // remainder. A non-integral id such as 12.5 gives
                                            // "2.5", which matches no case, so that row is
                                            // silently not updated.
                                            switch (dOiRem.ToString().Trim())
                                            {
                                                case "0":

                                                    // The Read collection maps the row id back to the
                                                    // exchange key. The plain collection holds that
                                                    // row's latest BcastData.
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection.ContainsKey(dOiToken))
                                                    {
                                                        // The first write for a row id records which
                                                        // exchange key feeds that row.
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        // The out value is the key stored at present, and
                                                        // TryUpdate replaces it only if it still equals that
                                                        // value.
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection.ContainsKey(dOiToken))
                                                    {
                                                        // The record built above is stored for this row as
                                                        // well, so the row and BcastUpdateCollection hold
                                                        // the same values.
                                                        clsBALCommon.gobjclsVariable.BcastCollection.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 1, for example row id 2041. Here, as in
                                                // every shard, the Read entry is written first and
                                                // the data entry second.
                                                case "1":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection1.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection1.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection1.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection1.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection1.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection1.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection1.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection1.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 2, for example row id 512. The code for each
                                                // shard differs only in the collection names, so a
                                                // change to one case has to be repeated in all ten.
                                                case "2":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection2.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection2.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection2.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection2.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection2.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection2.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection2.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection2.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 3, for example row id 93. When a row id is
                                                // first seen, both its Read entry and its data entry
                                                // are added; later packets update both.
                                                case "3":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection3.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection3.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection3.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection3.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection3.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection3.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection3.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection3.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 4, for example row id 4004. If Token2OiMap
                                                // moves a row id to another exchange key, the next
                                                // packet for the new key overwrites the Read entry
                                                // with that key.
                                                case "4":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection4.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection4.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection4.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection4.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection4.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection4.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection4.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection4.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 5, for example row id 15. A row id listed
                                                // under two exchange keys is written by whichever
                                                // packet arrives last.
                                                case "5":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection5.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection5.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection5.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection5.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection5.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection5.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection5.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection5.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 6, for example row id 1006. Because the Read
                                                // entry is written before the data entry, for a
                                                // moment the Read key can point at a row that still
                                                // holds the older record.
                                                case "6":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection6.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection6.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection6.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection6.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection6.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection6.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection6.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection6.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 7, for example row id 27. A TryUpdate that
                                                // fails here leaves the older record in
                                                // BcastCollection7 and raises no error.
                                                case "7":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection7.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection7.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection7.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection7.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection7.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection7.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection7.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection7.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 8, for example row id 58. A whole value such
                                                // as 8.0 prints as "8" and matches, so only
                                                // whole-number row ids reach a case.
                                                case "8":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection8.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection8.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection8.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection8.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection8.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection8.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection8.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection8.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 9, for example row id 99, is the last case.
                                                // There is no default, so an unmatched remainder
                                                // does nothing.
                                                case "9":
                                                    if (!clsBALCommon.gobjclsVariable.BcastReadCollection9.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection9.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection9.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastReadCollection9.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastCollection9.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastCollection9.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastCollection9.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastCollection9.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {

                                            // This per-row catch logs the error and continues with
                                            // the remaining row ids of the same record.
                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "clsBcastHandleLayer", "OnBCastDataArrival", ex, "for case TC_DRV_MBP_BCAST and TC_MBP_BCAST", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Database, "To be decided", clsConstantsEnums.EnumRequestType.TC_DBHIT);
                                        }
                                    }
                                }
                            }
                        }

                        break;
                    // Asset-wise MBP is only forwarded to subscribers; it is not cached.
                    case 71:
                    case 82:
                        // EQUITY ASSET WISE MBP
                        BroadcastStructures.INT_MBP_BCAST MBPAsset;
                        {

                            MBPAsset = BcastStructureFactory<BroadcastStructures.INT_MBP_BCAST>.GetStructure(data);
                            if (OnMBPAssetBcastArrival != null)
                            {
                                OnMBPAssetBcastArrival(MBPAsset);
                            }
                        }


                        break;
                    case 106:
                        // EQUITY QUOTE BCAST
                         BroadcastStructures.INT_TOUCHLINE_INFO EquTotalInfoBcast;
                        {
                            EquTotalInfoBcast = BcastStructureFactory<BroadcastStructures.INT_TOUCHLINE_INFO>.GetStructure(data);
                            if (OnTouchLineBcastArrival != null)
                            {
                                OnTouchLineBcastArrival(EquTotalInfoBcast);
                            }

                        }

                        break;
                    // The BSE market picture fills the same BcastUpdateCollection as MBP, but its
                    // rows go to the separate BcastBSE shard collections. The market type is fixed
                    // at "NL".
                    case 101:
                        {
                            BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE BSE_MKTPIC;
                            BSE_MKTPIC = BcastStructureFactory<BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE>.GetStructure(data);
                            if (OnMKTPICBcastArrival != null)
                            {
                                OnMKTPICBcastArrival(BSE_MKTPIC);
                            }
                            for (int iLoopCount = 0; iLoopCount < BSE_MKTPIC.NoOfRecords; iLoopCount++)
                            {
                                // The key has the same form as in the MBP case, so a BSE market
                                // picture and an MBP packet for the same token and exchange
                                // replace each other's snapshot.
                                string sToken = BSE_MKTPIC.MboMbpData[iLoopCount].Token_Id.ToString() + BSE_MKTPIC.bHeader.ExchID.Trim();
                                clsVariables.BcastData objData = new clsVariables.BcastData();
                                objData.exchange = BSE_MKTPIC.bHeader.ExchID.Trim();
                                objData.exchangeSecuityId = BSE_MKTPIC.MboMbpData[iLoopCount].Token_Id;
                                // A fixed "NL" takes the place of the per-record market type that
                                // the MBP case reads from the packet.
                                objData.marketType = "NL";
                                // Only level 0 is cached, as in the MBP case.
                                objData.buyPrice = BSE_MKTPIC.MboMbpData[iLoopCount].MBPRecords[0].BuyPrice;
                                objData.buyQuantity = BSE_MKTPIC.MboMbpData[iLoopCount].MBPRecords[0].BuyQty;
                                objData.sellPrice = BSE_MKTPIC.MboMbpData[iLoopCount].MBPRecords[0].SellPrice;
                                objData.sellQuantity = BSE_MKTPIC.MboMbpData[iLoopCount].MBPRecords[0].SellQty;
                                objData.lastTradedPrice = BSE_MKTPIC.MboMbpData[iLoopCount].LastTradedPrice;
                                objData.volume = BSE_MKTPIC.MboMbpData[iLoopCount].VolTradedToday;
                                // The cached average and change fields take WeightedAverage and
                                // ClosePrice from the BSE layout.
                                objData.averageTradedPrice = BSE_MKTPIC.MboMbpData[iLoopCount].WeightedAverage;
                                objData.netPriceChange = BSE_MKTPIC.MboMbpData[iLoopCount].ClosePrice;

                                // This write happens before the row loop, so BcastUpdateCollection
                                // is updated even when the token has no row ids.
                                if (!clsBALCommon.gobjclsVariable.BcastUpdateCollection.ContainsKey(sToken))
                                {
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryAdd(sToken, objData);
                                }
                                else
                                {
                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryGetValue(sToken, out objTemp);
                                    clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryUpdate(sToken, objData, objTemp);
                                }

                                // Row ids linked to this key are written into the BSE shard
                                // collections, not into the ten collections used by the MBP and
                                // spread cases.
                                if (clsBALCommon.gobjclsVariable.Token2OiMap.ContainsKey(sToken))
                                {
                                    System.Collections.Generic.List<System.Double> lstOiList = new System.Collections.Generic.List<System.Double>();
                                    lstOiList = clsBALCommon.gobjclsVariable.Token2OiMap[sToken];
                                    string sMarketWatchToken = string.Empty;
                                    foreach (double dOiToken in lstOiList)
                                    {
                                        Double dOiRem = 0;
                                        // The same floating-point remainder as in the MBP loop;
                                        // for example row id 1203 gives 3.
                                        dOiRem = dOiToken % 10;
                                        try
                                        {
                                            switch (dOiRem.ToString().Trim())
                                            {
                                                case "0":
                                                    // These BSE shards use the same last-digit rule as
                                                    // the MBP shards; for example row id 40 % 10 = 0
                                                    // selects BcastBSEReadCollection and
                                                    // BcastBSECollection.
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 1, for example row id 71. Reader code has to
                                                // look in the BSE collections for rows fed by code
                                                // 101, because the MBP collections are not written
                                                // here.
                                                case "1":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection1.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection1.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection1.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection1.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection1.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection1.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection1.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection1.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 2, for example row id 302. The Read entry
                                                // holds the exchange key, such as "500325BSE", and
                                                // the data entry holds the record.
                                                case "2":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection2.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection2.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection2.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection2.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection2.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection2.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection2.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection2.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 3, for example row id 13. An existing entry
                                                // is replaced only if it has not changed since
                                                // TryGetValue read it.
                                                case "3":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection3.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection3.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection3.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection3.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection3.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection3.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection3.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection3.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 4, for example row id 94. Both entries are
                                                // written with the same sToken and record for this
                                                // pass.
                                                case "4":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection4.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection4.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection4.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection4.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection4.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection4.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection4.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection4.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 5, for example row id 605. The data entry
                                                // carries WeightedAverage and ClosePrice in the
                                                // average and change fields.
                                                case "5":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection5.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection5.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection5.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection5.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection5.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection5.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection5.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection5.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 6, for example row id 46. A row id first
                                                // seen here is added with TryAdd; a false result,
                                                // when another writer added it first, is not
                                                // checked.
                                                case "6":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection6.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection6.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection6.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection6.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection6.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection6.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection6.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection6.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 7, for example row id 1017. The Read entry
                                                // is updated before the data entry, in the same
                                                // order as the MBP shards.
                                                case "7":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection7.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection7.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection7.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection7.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection7.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection7.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection7.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection7.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 8, for example row id 88. The structure of
                                                // this case matches shards 0 to 7 apart from the
                                                // collection names.
                                                case "8":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection8.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection8.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection8.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection8.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection8.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection8.TryAdd(dOiToken, objData);
                                                    }
                                                    else
                                                    {
                                                        clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection8.TryGetValue(dOiToken, out objTemp);
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection8.TryUpdate(dOiToken, objData, objTemp);
                                                    }
                                                    break;
                                                // Shard 9, for example row id 209, is the last BSE
                                                // case, and no default case follows.
                                                case "9":
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSEReadCollection9.ContainsKey(dOiToken))
                                                    {
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection9.TryAdd(dOiToken, sToken);
                                                    }
                                                    else
                                                    {
                                                        sMarketWatchToken = string.Empty;
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection9.TryGetValue(dOiToken, out sMarketWatchToken);
                                                        clsBALCommon.gobjclsVariable.BcastBSEReadCollection9.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                    }
                                                    if (!clsBALCommon.gobjclsVariable.BcastBSECollection9.ContainsKey(dOiToken))
                                                        clsBALCommon.gobjclsVariable.BcastBSECollection9.TryAdd(dOiToken, objData);
                                                    else
                                                    {
                                                        {
                                                            clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                            clsBALCommon.gobjclsVariable.BcastBSECollection9.TryGetValue(dOiToken, out objTemp);
                                                            clsBALCommon.gobjclsVariable.BcastBSECollection9.TryUpdate(dOiToken, objData, objTemp);
                                                        }
                                                    }
                                                    break;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // The log entry names this case; the loop then goes on
                                            // to the next row id.
                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "clsBcastHandleLayer", "OnBCastDataArrival", ex, "for case TC_EQU_BSE_MARKET_PIC_BROADCAST", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Database, "To be decided", clsConstantsEnums.EnumRequestType.TC_DBHIT);
                                        }
                                    }

                                }
                            }
                        }
                    break;
                case 1:
                case 51:
                case 141:
                    // EQUITY MARKET WATCH BCAST
                     BroadcastStructures.INT_MKT_BCAST MarketWatchBcast;
                    {
                        // Codes 1, 51 and 141 share the INT_MKT_BCAST layout, but only code 70
                        // below goes to the CDX event.
                        MarketWatchBcast = BcastStructureFactory<BroadcastStructures.INT_MKT_BCAST>.GetStructure(data);
                        if (OnMKTWatchBcastArrival != null)
                        {
                            OnMKTWatchBcastArrival(MarketWatchBcast);
                        }
                    }
                    break;
                case 70:
                    // CDX MARKET WATCH BCAST
                    BroadcastStructures.INT_MKT_BCAST MarketWatchCdxBcast;
                    {
                        MarketWatchCdxBcast = BcastStructureFactory<BroadcastStructures.INT_MKT_BCAST>.GetStructure(data);
                        if (OnMKTWatchCdxBcastArrival != null)
                        {
                            OnMKTWatchCdxBcastArrival(MarketWatchCdxBcast);
                        }
                    }
                    break;
                // Code 125 is forwarded only to the market-watch update event, with no caching.
                case 125:
                    BroadcastStructures.INT_DRV_MKT_PIC_DETAIL_BCAST MKTDRV;
                            MKTDRV = BcastStructureFactory<BroadcastStructures.INT_DRV_MKT_PIC_DETAIL_BCAST>.GetStructure(data);
                            if (UpdateMktWatchFromMBPDRVBSE != null)
                            {
                                UpdateMktWatchFromMBPDRVBSE(MKTDRV);
                            }
                    break;
                case 3:
                    // EQUITY MS MARKET WATCH BCAST
                    BroadcastStructures.MS_MKTWATCH_BCAST MKTWATCH;
                    {
                        MKTWATCH = BcastStructureFactory<BroadcastStructures.MS_MKTWATCH_BCAST>.GetStructure(data);
                        if (UpdateHMapSQuotefromMktWatch != null)
                        {
                            UpdateHMapSQuotefromMktWatch(MKTWATCH);
                        }
                    }
                    break;
                case 102:
                    // EQUITY BSE MARKET PRE OPEN WATCH BCAST
                    BroadcastStructures.INT_MKT_WATCH_DETAIL_BCAST_BSE MKTPIC;
                    {
                        MKTPIC = BcastStructureFactory<BroadcastStructures.INT_MKT_WATCH_DETAIL_BCAST_BSE>.GetStructure(data);
                        if (OnMKTWatchBSEBcastArrival != null)
                        {
                            OnMKTWatchBSEBcastArrival(MKTPIC);
                        }
                    }



                    break;
                case 56:
                case 144:
                    // TC_DRV_MBO_MBP_BCAST

                    BroadcastStructures.MS_MBO_MBP_BCAST MBO_MBP_UPDATE;
                    {
                        MBO_MBP_UPDATE = BcastStructureFactory<BroadcastStructures.MS_MBO_MBP_BCAST>.GetStructure(data);
                        if (OnMBO_MBP_BcastArrival != null)
                        {
                            OnMBO_MBP_BcastArrival(MBO_MBP_UPDATE);
                        }
                    }


                    break;
                case 54:
                case 93:
                    //FROM DRV_MULTIPLE_INDEX_BCAST

                    BroadcastStructures.MS_MULTIPLE_INDEX_BCAST MultipleNiftyIndexBcast = new BroadcastStructures.MS_MULTIPLE_INDEX_BCAST();
                    {
                        // The value built from the zero-filled buffer is replaced by the next
                        // line, so subscribers only ever see the structure read from data.
                        MultipleNiftyIndexBcast = BcastStructureFactory<BroadcastStructures.MS_MULTIPLE_INDEX_BCAST>.GetStructure(new byte[Marshal.SizeOf(MultipleNiftyIndexBcast)]);
                        MultipleNiftyIndexBcast = BcastStructureFactory<BroadcastStructures.MS_MULTIPLE_INDEX_BCAST>.GetStructure(data);
                        if (OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival != null)
                        {
                            OnMULTIPLE_DRV_INDEX_BCAST_BcastArrival(MultipleNiftyIndexBcast);
                        }
                    }

                    break;
                // Code 4 has the same layout as 54 and 93 but raises the other index event.
                case 4:
                    BroadcastStructures.MS_MULTIPLE_INDEX_BCAST MultipleIndexBcast = new BroadcastStructures.MS_MULTIPLE_INDEX_BCAST();
                    {
                        MultipleIndexBcast = BcastStructureFactory<BroadcastStructures.MS_MULTIPLE_INDEX_BCAST>.GetStructure(new byte[Marshal.SizeOf(MultipleIndexBcast)]);
                        MultipleIndexBcast = BcastStructureFactory<BroadcastStructures.MS_MULTIPLE_INDEX_BCAST>.GetStructure(data);
                        if (OnMULTIPLE_INDEX_BCAST_BcastArrival != null)
                        {
                            OnMULTIPLE_INDEX_BCAST_BcastArrival(MultipleIndexBcast);
                        }
                    }

                    break;


                // addded for connect status
                case 151:
                    {
                        BroadcastStructures.BCAST_CONNECT_STATUS CONNECT_TIME = new BroadcastStructures.BCAST_CONNECT_STATUS();
                        CONNECT_TIME = BcastStructureFactory<BroadcastStructures.BCAST_CONNECT_STATUS>.GetStructure(new byte[Marshal.SizeOf(CONNECT_TIME)]);
                        CONNECT_TIME = BcastStructureFactory<BroadcastStructures.BCAST_CONNECT_STATUS>.GetStructure(data);
                        if (BcastFixHealth != null)
                        {
                            BcastFixHealth(CONNECT_TIME);
                        }
                    }
                    break;
                case 104:
                    {
                        BroadcastStructures.INT_BSE_SESSION_CHANGE_BCAST BSE_SESSION_CHANGE = new BroadcastStructures.INT_BSE_SESSION_CHANGE_BCAST();
                        BSE_SESSION_CHANGE = BcastStructureFactory<BroadcastStructures.INT_BSE_SESSION_CHANGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(BSE_SESSION_CHANGE)]);
                        BSE_SESSION_CHANGE = BcastStructureFactory<BroadcastStructures.INT_BSE_SESSION_CHANGE_BCAST>.GetStructure(data);
                        if (OnTC_SESSION_CHANGE_BCAST != null)
                        {
                            OnTC_SESSION_CHANGE_BCAST(BSE_SESSION_CHANGE);
                        }
                    }
                    break;
                case 131:
                case 161:
                case 167:
                    {
                        // Codes 131, 161 and 167 raise the same market-status event as
                        // 153/154/168/170. The only differences are that only the equity order
                        // entry form is refreshed, and that the break is inside the block.
                        BroadcastStructures.EXCH_MKT_STATUS_BCAST BseMarketStatusBcast = new BroadcastStructures.EXCH_MKT_STATUS_BCAST();
                        BseMarketStatusBcast = BcastStructureFactory<BroadcastStructures.EXCH_MKT_STATUS_BCAST>.GetStructure(new byte[Marshal.SizeOf(BseMarketStatusBcast)]);
                        BseMarketStatusBcast = BcastStructureFactory<BroadcastStructures.EXCH_MKT_STATUS_BCAST>.GetStructure(data);
                        if (OnUpdateIniBSEMarketStatusBcast != null)
                        {
                            OnUpdateIniBSEMarketStatusBcast(BseMarketStatusBcast);
                        }
                        // Open order entry forms are refreshed after the event has been raised, so
                        // they read status that handlers have already updated. A null form is
                        // skipped.
                        if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                        {
                            // The equity form refresh takes no segment argument.
                            clsMain.gobjFrmMdi.gobjfrmOrderEntry.UpdateMarketStatus();
                        }
                        if (clsVariables.gblnMutualFund)
                        {
                            // The mutual-fund refresh runs only when gblnMutualFund is set, and
                            // after the equity form.
                            clsMain.gobjFrmMdi.UpdateMarketStatusOE();
                        }


                        break;
                    }
                case 153:
                case 154:
                case 168:
                case 170:
                    {
                        BroadcastStructures.EXCH_MKT_STATUS_BCAST OnUpdateIniMarketStatusBcast = new BroadcastStructures.EXCH_MKT_STATUS_BCAST();
                        {
                            OnUpdateIniMarketStatusBcast = BcastStructureFactory<BroadcastStructures.EXCH_MKT_STATUS_BCAST>.GetStructure(new byte[Marshal.SizeOf(OnUpdateIniMarketStatusBcast)]);
                            OnUpdateIniMarketStatusBcast = BcastStructureFactory<BroadcastStructures.EXCH_MKT_STATUS_BCAST>.GetStructure(data);
                            // This raises the same event as the 131/161/167 group, so handlers can
                            // tell the groups apart only from the structure's contents.
                            if (OnUpdateIniBSEMarketStatusBcast != null)
                            {
                                OnUpdateIniBSEMarketStatusBcast(OnUpdateIniMarketStatusBcast);
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntry != null)
                            {
                                // The equity form is refreshed first, then the derivative form,
                                // then the spread form, each only if it is open.
                                clsMain.gobjFrmMdi.gobjfrmOrderEntry.UpdateMarketStatus();
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv != null)
                            {
                                // Code 170 refreshes the derivative and spread forms with "F";
                                // every other code in this group uses "D".
                                clsMain.gobjFrmMdi.gobjfrmOrderEntryDrv.UpdateMarketStatus(MessageType == 170 ? "F" : "D");
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSpreadOrderEntry.UpdateMarketStatus(MessageType == 170 ? "F" : "D");
                            }

                            if (clsVariables.gblnMutualFund)
                            {
                                clsMain.gobjFrmMdi.UpdateMarketStatusOE();
                            }
                        }
                    }
                    break;
                // Code 210 only forwards the combined index structure; the break inside the block
                // ends the case.
                case 210:
                    BroadcastStructures.INT_COMBINED_INDEX_BCAST BSE_MB_BCAST = new BroadcastStructures.INT_COMBINED_INDEX_BCAST();
                    {
                        BSE_MB_BCAST = BcastStructureFactory<BroadcastStructures.INT_COMBINED_INDEX_BCAST>.GetStructure(new byte[Marshal.SizeOf(BSE_MB_BCAST)]);
                        BSE_MB_BCAST = BcastStructureFactory<BroadcastStructures.INT_COMBINED_INDEX_BCAST>.GetStructure(data);
                        if (OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival != null)
                        {
                            OnMULTIPLE_INDEX_BSE_BCAST_BcastArrival(BSE_MB_BCAST);
                        }
                        break;
                    }
                case 66:
                    //TC_EQU_BSE_SPREAD_BCAST
                    BroadcastStructures.INT_SPREAD_MBP_BCAST MBP_SPREAD = new BroadcastStructures.INT_SPREAD_MBP_BCAST();
                    {
                        MBP_SPREAD = BcastStructureFactory<BroadcastStructures.INT_SPREAD_MBP_BCAST>.GetStructure(new byte[Marshal.SizeOf(MBP_SPREAD)]);
                        MBP_SPREAD = BcastStructureFactory<BroadcastStructures.INT_SPREAD_MBP_BCAST>.GetStructure(data);
                        // Subscribers see the spread packet before its rows are cached.
                        if (OnSpreadMBPBcastArrival != null)
                        {
                            OnSpreadMBPBcastArrival(MBP_SPREAD);
                        }
                        // Spread records are keyed as "Token1-Token2" plus the exchange id; for
                        // example legs 1001 and 1002 on NSE give "1001-1002NSE".
                        for (int iLoopCount = 0; iLoopCount < MBP_SPREAD.NoOfrecord; iLoopCount++)
                        {
                            string sToken = MBP_SPREAD.SpreadMbpInfo[iLoopCount].Token1.ToString() + "-" + MBP_SPREAD.SpreadMbpInfo[iLoopCount].Token2.ToString() + MBP_SPREAD.bHeader.ExchID.Trim();
                            clsVariables.BcastData objData = new clsVariables.BcastData();
                            objData.exchange = MBP_SPREAD.bHeader.ExchID.Trim();
                            // The first leg is stored as the security id and the second leg in
                            // exchangeSecuityId2. The market type is fixed at "SS".
                            objData.exchangeSecuityId = MBP_SPREAD.SpreadMbpInfo[iLoopCount].Token1;
                            objData.marketType = "SS";
                            objData.buyPrice = MBP_SPREAD.SpreadMbpInfo[iLoopCount].SpreadMBPRecords[0].BuyPrice;
                            objData.buyQuantity = MBP_SPREAD.SpreadMbpInfo[iLoopCount].SpreadMBPRecords[0].BuyQty;
                            objData.sellPrice = MBP_SPREAD.SpreadMbpInfo[iLoopCount].SpreadMBPRecords[0].SellPrice;
                            objData.sellQuantity = MBP_SPREAD.SpreadMbpInfo[iLoopCount].SpreadMBPRecords[0].SellQty;
                            // For spreads, the price and volume fields carry the traded price
                            // difference, the traded volume and the total traded value.
                            objData.lastTradedPrice = MBP_SPREAD.SpreadMbpInfo[iLoopCount].LastTradedPriceDiff;
                            objData.volume = MBP_SPREAD.SpreadMbpInfo[iLoopCount].TradedVolume;
                            objData.averageTradedPrice = MBP_SPREAD.SpreadMbpInfo[iLoopCount].TotalTradedValue;
                            objData.exchangeSecuityId2 = MBP_SPREAD.SpreadMbpInfo[iLoopCount].Token2;
                            // The spread snapshot replaces any earlier one stored under the same
                            // two-leg key.
                            if (!clsBALCommon.gobjclsVariable.BcastUpdateCollection.ContainsKey(sToken))
                            {
                                clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryAdd(sToken, objData);
                            }
                            else
                            {
                                clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryGetValue(sToken, out objTemp);
                                clsBALCommon.gobjclsVariable.BcastUpdateCollection.TryUpdate(sToken, objData, objTemp);
                            }

                            // Spread rows use the same ten NSE shard collections as MBP, so a
                            // spread row id and an MBP row id with the same value share one slot.
                            if (clsBALCommon.gobjclsVariable.Token2OiMap.ContainsKey(sToken))
                            {
                                System.Collections.Generic.List<System.Double> lstOiList = new System.Collections.Generic.List<System.Double>();
                                lstOiList = clsBALCommon.gobjclsVariable.Token2OiMap[sToken];
                                string sMarketWatchToken = string.Empty;
                                foreach (double dOiToken in lstOiList)
                                {
                                    Double dOiRem = 0;
                                    dOiRem = dOiToken % 10;
                                    try
                                    {
                                        switch (dOiRem.ToString().Trim())
                                        {
                                            // Shard 0, for example spread row id 1230, shares
                                            // BcastReadCollection and BcastCollection with the MBP
                                            // rows.
                                            case "0":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection.TryUpdate(dOiToken, objData, objTemp);
                                                }
                                                break;
                                            // Shard 1, for example spread row id 31. The Read
                                            // entry holds the two-leg key, such as "1001-1002NSE".
                                            case "1":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection1.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection1.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection1.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection1.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection1.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection1.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection1.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection1.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;


                                            // Shard 2, for example spread row id 402. The data
                                            // entry carries the second leg in exchangeSecuityId2.
                                            case "2":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection2.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection2.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection2.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection2.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection2.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection2.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection2.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection2.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 3, for example spread row id 53. An MBP packet
                                            // that reaches the same row id later replaces this
                                            // spread record.
                                            case "3":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection3.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection3.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection3.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection3.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection3.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection3.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection3.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection3.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 4, for example spread row id 704. TryUpdate
                                            // succeeds only if the stored value is still the one
                                            // read just before.
                                            case "4":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection4.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection4.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection4.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection4.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection4.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection4.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection4.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection4.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 5, for example spread row id 25. The market
                                            // type stored here is always "SS".
                                            case "5":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection5.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection5.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection5.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection5.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection5.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection5.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection5.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection5.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 6, for example spread row id 96. The Read
                                            // entry is written first, then the data entry.
                                            case "6":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection6.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection6.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection6.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection6.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection6.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection6.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection6.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection6.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 7, for example spread row id 107. The
                                            // last-traded field holds the traded price difference
                                            // of the legs.
                                            case "7":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection7.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection7.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection7.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection7.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection7.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection7.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection7.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection7.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 8, for example spread row id 18. Only the best
                                            // level, SpreadMBPRecords[0], is stored.
                                            case "8":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection8.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection8.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection8.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection8.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection8.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection8.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection8.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection8.TryUpdate(dOiToken, objData, objTemp);

                                                }
                                                break;
                                            // Shard 9, for example spread row id 909, is the last
                                            // spread case, and no default case follows.
                                            case "9":
                                                if (!clsBALCommon.gobjclsVariable.BcastReadCollection9.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection9.TryAdd(dOiToken, sToken);
                                                }
                                                else
                                                {
                                                    sMarketWatchToken = string.Empty;
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection9.TryGetValue(dOiToken, out sMarketWatchToken);
                                                    clsBALCommon.gobjclsVariable.BcastReadCollection9.TryUpdate(dOiToken, sToken, sMarketWatchToken);
                                                }
                                                if (!clsBALCommon.gobjclsVariable.BcastCollection9.ContainsKey(dOiToken))
                                                {
                                                    clsBALCommon.gobjclsVariable.BcastCollection9.TryAdd(dOiToken, objData);
                                                }
                                                else
                                                {
                                                    clsVariables.BcastData objTemp = new clsVariables.BcastData();
                                                    clsBALCommon.gobjclsVariable.BcastCollection9.TryGetValue(dOiToken, out objTemp);
                                                    clsBALCommon.gobjclsVariable.BcastCollection9.TryUpdate(dOiToken, objData, objTemp);
                                                }
                                                break;


                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The log entry names the spread case, so failures here
                                        // can be told apart from the MBP and BSE ones.
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "clsBcastHandleLayer", "OnBCastDataArrival", ex, "for case TC_MBP_SPREAD_BCAST", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Database, "To be decided", clsConstantsEnums.EnumRequestType.TC_DBHIT);
                                    }
                                }
                            }

                        }
                    }
                    break;
                case 81:
                    //TC_CDX_SPREAD_BCAST
                    BroadcastStructures.INT_SPREAD_MBP_BCAST CDX_MBP_SPREAD = new BroadcastStructures.INT_SPREAD_MBP_BCAST();
                    {

                        CDX_MBP_SPREAD = BcastStructureFactory<BroadcastStructures.INT_SPREAD_MBP_BCAST>.GetStructure(new byte[Marshal.SizeOf(CDX_MBP_SPREAD)]);
                        CDX_MBP_SPREAD = BcastStructureFactory<BroadcastStructures.INT_SPREAD_MBP_BCAST>.GetStructure(data);
                        // CDX spreads are only forwarded to subscribers; they are not cached.
                        if (OnCDXSpreadMBPBcastArrival != null)
                        {
                            OnCDXSpreadMBPBcastArrival(CDX_MBP_SPREAD);
                        }

                    }
                    break;

                case 7:
                    // When the NSE cash general message is set to "N", the method returns here.
                    // Nothing after the switch runs for this packet, and nothing is logged.
                    if (clsBALCommon.gobjclsVariable.NseGen == "N")
                    {
                        return;
                    }

						// The cash message is sent with the packet's own timestamp. The derivative
						// and MCX messages below are sent as plain strings.
						BroadcastStructures.MS_GEN_MESSAGE_BCAST MS_MESSAGE = new BroadcastStructures.MS_GEN_MESSAGE_BCAST();
			            {
				            MS_MESSAGE = BcastStructureFactory<BroadcastStructures.MS_GEN_MESSAGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_MESSAGE)]);
				            MS_MESSAGE = BcastStructureFactory<BroadcastStructures.MS_GEN_MESSAGE_BCAST>.GetStructure(data);

							// The cash prefix has one colon, while the derivative, MCX and CDX
							// prefixes have two.
							String MSSysMsg = "NSE CM BCAST: " + clsBALCommon.gobjclsFunction.getString(MS_MESSAGE.BcastMsg);

							clsSystemMessages.DispSysMessage MSSysMSGStruct = new clsSystemMessages.DispSysMessage();
							MSSysMSGStruct.Message = MSSysMsg;
							MSSysMSGStruct.TimeStamp = MS_MESSAGE.TimeStamp;
							clsBALCommon.gobjclsSystemMessages.SendSystemMessage(MSSysMSGStruct);
			            } 
                    break;
                case 19:
                case 57:
                    {
                        // Codes 19 and 57 are both shown as system messages, but only code 19 is
                        // also raised to BroadCastOIVMessage.
                        if (clsBALCommon.gobjclsVariable.NseDrvGen == "N")
                        {
                            // An "N" value ends the call here, so neither the system message nor
                            // the OIV event is produced.
                            return;
                        }
						  
                        BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST  DRV_MS_MESSAGE = new BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST();

						{
							DRV_MS_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(DRV_MS_MESSAGE)]);
							DRV_MS_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(data);
							
							String MSSysMsg = "NSE FO BCAST:: " + clsBALCommon.gobjclsFunction.getString(DRV_MS_MESSAGE.BcastMsg);

							clsBALCommon.gobjclsSystemMessages.SendSystemMessage(MSSysMsg);

                            if (MessageType == 19)
                            {
                                if (BroadCastOIVMessage != null)
                                {
                                    // Subscribers receive the full prefixed text, not the bare
                                    // message.
                                    BroadCastOIVMessage(MSSysMsg);
                                }
                            }
						}
                    }
                    break;
                case 143:
                    {
                        // MCX general messages are dropped only when McxCmdGen is exactly "N". Any
                        // other value shows them.
                        if (clsBALCommon.gobjclsVariable.McxCmdGen == "N")
                        {
                            return;
                        }

                        BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST DRV_MS_MESSAGE = new BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST();

                        {
                            DRV_MS_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(DRV_MS_MESSAGE)]);
                            DRV_MS_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(data);

                            String MSSysMsg = "MCX CMD BCAST:: " + clsBALCommon.gobjclsFunction.getString(DRV_MS_MESSAGE.BcastMsg);

                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage(MSSysMsg);

                        }
                    }
                    break;
                case 155:
                case 156:
                case 157:
                case 158:
                    {
                        // Codes 155 to 158 carry no decoded body. Only the code is passed to
                        // subscribers.
                        if (SecurityMasterUpdateBcast != null)
                        {
                            SecurityMasterUpdateBcast(MessageType);
                        }
                    }
                    break;

				// All six NSE equity status codes decode the same MS_MARKET_STATUS_CHANGE_BCAST
				// layout.
				case 8:
				case 9:
				case 10:
				case 11:
				case 15:
				case 16:
			        {
						BroadcastStructures.MS_MARKET_STATUS_CHANGE_BCAST MS_MARKET_STATUS = new BroadcastStructures.MS_MARKET_STATUS_CHANGE_BCAST();
						{
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_MARKET_STATUS)]);
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(data);
							// For every code in the group, the system message is sent before the
							// session-change event is considered.
							clsBALCommon.gobjclsSystemMessages.SendSystemMessage("EQUITY: NSE MARKET OPEN/CLOSE/PREOPEN/PREOPENEND MESSAGE: " + clsBALCommon.gobjclsFunction.getString(MS_MARKET_STATUS.BcastMsg));
						    // Every NSE equity status code is shown as a message, but only 8 and 9
						    // raise the session-change event, with segment "E".
						    if ((MessageType == 9 || MessageType == 8) && TC_MARKET_CHANGE_SESSION_MSG_BCAST != null)
						    {
						        TC_MARKET_CHANGE_SESSION_MSG_BCAST("E", MessageType);
						    }

						}
			        }
                    break;

				// The derivative status codes use the DRV status layout, which the MCX codes 94 to
				// 98 and the CDX codes 74 to 78 also use.
				case 58:
				case 59:
				case 60:
				case 61:
						{
							BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST MS_MARKET_STATUS = new BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST();
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_MARKET_STATUS)]);
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(data);
							clsBALCommon.gobjclsSystemMessages.SendSystemMessage("DERV: NSE MARKET OPEN/CLOSE MESSAGE: " + clsBALCommon.gobjclsFunction.getString(MS_MARKET_STATUS.BcastMsg));
						    // Only 58 and 59 raise the session-change event, with segment "D".
						    if ((MessageType == 59 || MessageType == 58) && TC_MARKET_CHANGE_SESSION_MSG_BCAST != null)
						    {
						        TC_MARKET_CHANGE_SESSION_MSG_BCAST("D", MessageType);
						    }
						}
					break;



				// MCX status codes 94 to 98 are shown with a "CMD: MCX" prefix.
				case 94:
				case 95:
				case 96:
				case 97:
				case 98:
						{
							BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST MS_MARKET_STATUS = new BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST();
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_MARKET_STATUS)]);
							MS_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(data);
							clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CMD: MCX MARKET OPEN/CLOSE MESSAGE: " + clsBALCommon.gobjclsFunction.getString(MS_MARKET_STATUS.BcastMsg));
						    // Only 94 and 95 raise the session-change event, with segment "G".
						    if ((MessageType == 95 || MessageType == 94) && TC_MARKET_CHANGE_SESSION_MSG_BCAST != null)
						    {
						        TC_MARKET_CHANGE_SESSION_MSG_BCAST("G", MessageType);
						    }
						}
					break;
				case 74:
				case 75:
				case 76:
				case 77:
				case 78:
						BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST MS_CDX_MARKET_STATUS = new BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST();
						{
							MS_CDX_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_CDX_MARKET_STATUS)]);
							MS_CDX_MARKET_STATUS = BcastStructureFactory<BroadcastStructures.DRV_MS_MARKET_STATUS_CHANGE_BCAST>.GetStructure(data);
							// CDX status changes are only shown as a system message; no
							// session-change event is raised.
							clsBALCommon.gobjclsSystemMessages.SendSystemMessage("CDX: NSE MARKET OPEN/CLOSE MESSAGE: " + clsBALCommon.gobjclsFunction.getString(MS_CDX_MARKET_STATUS.BcastMsg));
						}
					break;

				// Code 73 has no "N" check, unlike the cash, derivative and MCX message codes, so
				// these messages are always shown.
				case 73:
						BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST MS_CDX_MESSAGE = new BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST();
					{
							MS_CDX_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(new byte[Marshal.SizeOf(MS_CDX_MESSAGE)]);
							MS_CDX_MESSAGE = BcastStructureFactory<BroadcastStructures.DRV_MS_GEN_MESSAGE_BCAST>.GetStructure(data);							
							
						String MSSysMsg = "NSE CDX BCAST:: " + clsBALCommon.gobjclsFunction.getString(MS_CDX_MESSAGE.BcastMsg);
							
						        clsBALCommon.gobjclsSystemMessages.SendSystemMessage(MSSysMsg);


							}
			        break;



                case 171:
                        {
                            BroadcastStructures.AUTO_FTP_DOWNLOAD_BCAST structAGAIN;
                            structAGAIN = BcastStructureFactory<BroadcastStructures.AUTO_FTP_DOWNLOAD_BCAST>.GetStructure(data);
                            if (FtpFileBcast != null)
                            {
                                // Only the file number is passed on; the subscriber decides what
                                // to fetch.
                                FtpFileBcast(structAGAIN.ftpFileNo);
                            }
                        }

                   break;
                #region TREND BCAST
                // Code 100 goes only to OnOpenInterestBcastArrival.
                case 100:
                        //TC_DRV_OPEN_INTEREST_BCAST
                        BroadcastStructures.INT_DRV_OPEN_INTERST_BCAST DerivativeOpenInterestBcast;
                        {
                            DerivativeOpenInterestBcast = BcastStructureFactory<BroadcastStructures.INT_DRV_OPEN_INTERST_BCAST>.GetStructure(data);

                        if (OnOpenInterestBcastArrival != null)
                            {
                            OnOpenInterestBcastArrival(DerivativeOpenInterestBcast);
                            }
                    }
                   
                    break;
                // Codes 65 and 142 share one asset open-interest event, and code 80 below uses a
                // separate CDX event with the same layout.
                case 65:
                case 142:
                    {
                        BroadcastStructures.INT_ASSET_OI OpenInterestBcast1;
                        {
                            OpenInterestBcast1 = BcastStructureFactory<BroadcastStructures.INT_ASSET_OI>.GetStructure(data);

                            if (OnOpenInterestDrvBcastArrival != null)
                            {
                                OnOpenInterestDrvBcastArrival(OpenInterestBcast1);
                            }
                        }
                    }
                    break;
                case 80:
                    {
                        BroadcastStructures.INT_ASSET_OI OpenInterestBcast;
                        {
                            OpenInterestBcast = BcastStructureFactory<BroadcastStructures.INT_ASSET_OI>.GetStructure(data);

                            if (OnOpenInterestCdxBcastArrival != null)
                            {
                                OnOpenInterestCdxBcastArrival(OpenInterestBcast);
                            }
                        }
                    }
                    break;
                #endregion



                #region FIX OI CASE
                // Codes 87 and 88 use interactive-layer structures, but they are decoded and
                // raised the same way as the broadcast structures.
                case 87:
                    {
                        FIX_OI_REQUEST FixOIRequest;
                        {
                            FixOIRequest = BcastStructureFactory<FIX_OI_REQUEST>.GetStructure(data);
                            if (OnGrabFixOIBcastArrival != null)
                            {
                                OnGrabFixOIBcastArrival(FixOIRequest);
                            }
                        }
                    }
                    break;
                case 88:
                    {
                        INT_ERRORRESPONCESEND GrabOIAcceptResponse;
                        {
                            GrabOIAcceptResponse = BcastStructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
                            if (OnGrabOIAcceptBcastArrival != null)
                            {
                                OnGrabOIAcceptBcastArrival(GrabOIAcceptResponse);
                            }
                        }
                    }
                    break;
                #endregion


                case 99:
                    BroadcastStructures.SERVER_TIME_BCAST TimeUpdateBcast = new BroadcastStructures.SERVER_TIME_BCAST();

                    TimeUpdateBcast = BcastStructureFactory<BroadcastStructures.SERVER_TIME_BCAST>.GetStructure(new byte[Marshal.SizeOf(TimeUpdateBcast)]);
                    BroadcastStructures.SERVER_TIME_BCAST_ITS ServerTimeItsTwiddled = new BroadcastStructures.SERVER_TIME_BCAST_ITS();
                    // Only ServerTime links the two structures. Every other field of
                    // TimeUpdateBcast keeps the value decoded from the zero-filled buffer.
                    var TempServerTime = new byte[Marshal.SizeOf(ServerTimeItsTwiddled)];
                    // The server-time body is read from offset 3 of the packet for the size of
                    // SERVER_TIME_BCAST_ITS. A packet shorter than 3 plus that size makes
                    // Array.Copy throw, and the outer catch logs it.
                    Array.Copy(data, 3, TempServerTime, 0, Marshal.SizeOf(ServerTimeItsTwiddled));
                    // The value returned by Twiddle is kept here, and only its ServerTime is
                    // copied into the structure that subscribers receive.
                    ServerTimeItsTwiddled = BcastStructureFactory<BroadcastStructures.SERVER_TIME_BCAST_ITS>.GetStructure(TempServerTime).Twiddle();
                    TimeUpdateBcast.ServerTime = ServerTimeItsTwiddled.ServerTime;
                    if (OnServerTimeBcastArrival != null)
                    {
                        OnServerTimeBcastArrival(TimeUpdateBcast);
                    }
                    break;

	            // Code 103 is shown as a system message built from NewsH1 alone. It raises no
	            // event, and no flag suppresses it.
	            case 103:
		            BroadcastStructures.INT_BSE_NEWS_HEADLINE_BCAST stNewsHeadLine = new BroadcastStructures.INT_BSE_NEWS_HEADLINE_BCAST();
		            stNewsHeadLine = BcastStructureFactory<BroadcastStructures.INT_BSE_NEWS_HEADLINE_BCAST>.GetStructure(new byte[Marshal.SizeOf(stNewsHeadLine)]);
		            stNewsHeadLine = BcastStructureFactory<BroadcastStructures.INT_BSE_NEWS_HEADLINE_BCAST>.GetStructure(data);
	                string MSSysMsg1 = "BSE Headline : " + clsBALCommon.gobjclsFunction.getString(stNewsHeadLine.NewsH1);
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(MSSysMsg1);
		            break;

                case 201:
                    BroadcastStructures.INTERNAL_BCAST STSERVICEUPDATE;

                    STSERVICEUPDATE = BcastStructureFactory<BroadcastStructures.INTERNAL_BCAST>.GetStructure(data);
                    // Twiddle is called on the local structure and its return value is not used.
                    // The structure passed to subscribers is STSERVICEUPDATE as it stands after
                    // the call.
                    STSERVICEUPDATE.Twiddle();
                    if (BroadCastRMSMessages != null)
                    {
                        BroadCastRMSMessages(STSERVICEUPDATE, MessageType);
                    }
                    break;
                // Code 203 follows the same pattern as 201, with the group structure and its own
                // event.
                case 203:
                    BroadcastStructures.INTERNAL_BCAST_GROUP GROUP_SERVICE_UPDATE;

                    GROUP_SERVICE_UPDATE = BcastStructureFactory<BroadcastStructures.INTERNAL_BCAST_GROUP>.GetStructure(data);
                    GROUP_SERVICE_UPDATE.Twiddle();
                    if (BroadCastGroupRMSMessages != null)
                    {
                        BroadCastGroupRMSMessages(GROUP_SERVICE_UPDATE, MessageType);
                    }
                    break;
                

                #region EOD SOD
                // Code 164 raises OnEquSodEodStatusChange with the decoded structure.
                case 164:
                    BroadcastStructures.MS_EQU_SOD_EOD_STATUS_CHANGE EquSodEodStatusChange = new BroadcastStructures.MS_EQU_SOD_EOD_STATUS_CHANGE();
                    EquSodEodStatusChange = BcastStructureFactory<BroadcastStructures.MS_EQU_SOD_EOD_STATUS_CHANGE>.GetStructure(new byte[Marshal.SizeOf(EquSodEodStatusChange)]);
                    EquSodEodStatusChange = BcastStructureFactory<BroadcastStructures.MS_EQU_SOD_EOD_STATUS_CHANGE>.GetStructure(data);
                    if (OnEquSodEodStatusChange != null)
                    {
                        OnEquSodEodStatusChange(EquSodEodStatusChange);
                    }
                    break;
                case 160:
                case 162:
                    // Codes 160 and 162 pass only the code to subscribers.
                    if (OnSecChangeBcast != null)
                        OnSecChangeBcast(MessageType);
                    break;
                #endregion
                // Code 166 passes only the code.
                case 166:
                    if (OnPortfolioFTPBcast != null)
                        OnPortfolioFTPBcast(MessageType);
                    break;



                // The research payload is forwarded as the whole raw packet, header included, as
                // it was left by the mapper.
                case 174:
                    if (TC_INT_RESEARCH_DATA_Received != null)
                        TC_INT_RESEARCH_DATA_Received(data);
                    break;
		        // MessageType is included in the log text, so an unhandled code can be traced from
		        // the debug log.
		        default:
					// Unknown codes are logged at debug level and otherwise ignored.
					clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Debugging, "OnBCastDataArrival", " -> transcode:  Xcode Received in default case: " + MessageType + " ");
					break;
			}
			

		    
		}
			catch(Exception Ex)
			{
				// Errors for the whole packet are logged at Low criticality, while the per-row
				// shard catches use High.
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "BroadCast Failed", "Exception", Ex, "",clsConstantsEnums.EnumCriticality.Low,clsConstantsEnums.EnumRespOutputColor.Database ,"",clsConstantsEnums.EnumRequestType.TC_DBHIT);
				
			}
		}
        #endregion

        #region StopServices
        /// <summary>
        /// AutoReset releases exactly one waiter for each Set, so only one StartBcastServiceWait
        /// caller returns per StopServices.
        /// </summary>
        public static EventWaitHandle _stopServices = new EventWaitHandle(false, EventResetMode.AutoReset); 	

 
		/// <summary>
		/// Stops the streams and the receiving socket, then signals _stopServices. If anything
		/// throws before Set, the signal is not raised and any waiter stays blocked.
		/// </summary>
		public void StopServices()		
		{
			// Every step, including Set, is inside one try, so when a step throws, the steps after
			// it do not run.
			try
			{

                // Only the BSE equity, NSE equity, NSE derivative and internal requests are
                // stopped here before the instance is removed. The removal comes last so the stops
                // run on a live instance.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer)
				{
					// The stops and RemoveInstance run only in Streamer mode, the one mode in
					// which the constructor starts requests.
					_BcastIteraction.StopBseEquRequest();
					_BcastIteraction.StopNseEquRequest();
					_BcastIteraction.StopNseDrvRequest();
					_BcastIteraction.StopInternalPortRequest();
					ServiceInteractionClass.RemoveInstance(InstanceID);
				}

                // This organisation list also includes one name that the constructor's list does
                // not. The port to dispose must match the one used at construction: 9012 in ORS
                // modes and 6455 otherwise.
                if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "LANNELIA" || clsVariables.gstrOrganisation == "FENSANOR")
                { 
                    // For these organisations a PB protocol skips disposal entirely. Otherwise the
                    // port is chosen by mode as in the constructor.
                    if(!(clsVariables.protocolType == clsConstantsEnums.EnumProtocol.PB))
                    {
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSMultiCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSTcp)
                        {
                            // In ORS modes the disposed port is _RecevingPortNo_Sel, matching the
                            // allocator created for those modes.
                            _UDPAllocator.Dispose(_RecevingPortNo_Sel);
                        }
                        else
                        {
                            _UDPAllocator.Dispose(_RecevingPortNo);
                        }
                    }
                }
                else
                {
                    // Organisations outside the list dispose the mode's port whatever the
                    // protocol, as the constructor attaches their handler whatever the protocol.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSMultiCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.ORSTcp)
                    {
                        _UDPAllocator.Dispose(_RecevingPortNo_Sel);
                    }
                    else
                    {
                        _UDPAllocator.Dispose(_RecevingPortNo);
                    }
                }
                // Set comes after Dispose has returned, so a waiter in StartBcastServiceWait
                // resumes only after the port disposal call has finished.
                _stopServices.Set();
			}
			catch(Exception Ex)
			{
				clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "StopServices", "StopServices", Ex, "",clsConstantsEnums.EnumCriticality.Low,clsConstantsEnums.EnumRespOutputColor.Database ,"",clsConstantsEnums.EnumRequestType.TC_DBHIT);
			}
		}
        #endregion

        #region StopBcastService
        /// <summary>
        /// Its signature matches StopServices, so StopServices can be wrapped and started with
        /// BeginInvoke.
        /// </summary>
        public delegate void DelegateTokenFlush();
        /// <summary>
        /// Runs StopServices on a thread-pool thread through BeginInvoke and returns at once.
        /// Callers that need to know when shutdown has finished should wait on
        /// StartBcastServiceWait.
        /// </summary>
        public void StopBcastService()
        {
            DelegateTokenFlush objDelTokenFlush = new DelegateTokenFlush(this.StopServices);
            // No callback and no EndInvoke are used; StopServices logs its own exceptions.
            objDelTokenFlush.BeginInvoke(null, null);
        }
        #endregion

        #region StartBcastServiceWait
        /// <summary>
        /// If StopServices has already called Set with no waiter, the handle stays signaled, and
        /// this call returns at once and consumes the signal.
        /// </summary>
        public void StartBcastServiceWait()
        {
            // Blocks the calling thread until StopServices signals. Calling it on the UI thread
            // freezes the UI until then.
            _stopServices.WaitOne();
        }
        #endregion


         #region AddTokenToSpacebarColl

        /// <summary>
        /// Records a spacebar registration once. It returns 1 when the key is newly added, 0 when
        /// the key is already present, and -1 when any argument is null or empty. Errors are logged
        /// and rethrown.
        /// </summary>
        public int AddTokenToSpacebarColl(string exch, string segment, string ExchSecID)
        {
            string sKey = string.Empty;
            // Holds the return value for the valid-input path: 1 when the key is added, 0 when it
            // is already present.
            int count = 0;
            try
            {
                // A key is built only when all three parts are non-null and non-empty. Parts made
                // only of spaces are accepted and end up in the key as they are.
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    // The key joins the three parts with no separator; for example "NSE" + "E" +
                    // "22" gives "NSEE22". Different splits of the same characters therefore share
                    // one key.
                    sKey = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_SpaceBar_RegUnReg_Coll.ContainsKey(sKey))
                    {
                        count = 1;
                        // The stored value is always 1; only the presence of the key matters to
                        // the other method.
                        clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Add(sKey, count);
                    }
                    else
                    {
                        count = 0;
                    }
                    // A second call with the same parts returns 0 and leaves the collection
                    // unchanged.
                    return count;
                }
                else
                    return -1;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "clsBCastHandlerLayer", "AddTokenToSpacebarColl", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Database, "", clsConstantsEnums.EnumRequestType.TC_DBHIT);
                // Unlike the token methods, errors here are logged and then rethrown to the
                // caller.
                throw;
            }
        }
        #endregion

        #region RemoveFromSpacebarCollforContracts

        /// <summary>
        /// Removes a spacebar registration. It returns true only when the key existed and was
        /// removed; invalid input, an empty collection or a missing key all return false. Errors
        /// are logged and rethrown.
        /// </summary>
        public bool RemoveFromSpacebarCollforContracts(string exch, string segment, string ExchSecID)
        {
            string sKey = string.Empty;
            try
            {
                // Invalid parts return false without touching the collection, the same result as a
                // missing key.
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    // The key is built exactly as in AddTokenToSpacebarColl, so both methods must
                    // keep the same concatenation or removals will miss.
                    sKey = exch + segment + ExchSecID;
                    // An empty collection returns false before any lookup.
                    if (clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Count > 0)
                    {
                        if (!clsVariables.Streamer_SpaceBar_RegUnReg_Coll.ContainsKey(sKey))
                        {
                            return false;
                        }
                        else
                        {
                            // A removed key can be registered again, and the next
                            // AddTokenToSpacebarColl call for it returns 1.
                            clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Remove(sKey);
                            return true;
                        }
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Error, "clsBCastHandlerLayer", "RemoveFromSpacebarCollforContracts", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Database, "", clsConstantsEnums.EnumRequestType.TC_DBHIT);
                throw;
            }
        }
        #endregion
	}
	#endregion BroadCastEvent Declaration
}

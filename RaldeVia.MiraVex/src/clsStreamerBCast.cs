/*
 * Keeps per-key reference counts for streamer registrations in shared dictionaries on
 * clsVariables, and builds the binary register and unregister request packets that go with them.
 * The Add* helpers raise a count for a key made by joining exchange, segment and security id, and
 * the Remove* helpers lower it, so a caller sends a register packet when a count reaches 1 and an
 * unregister packet when it falls to 0. The packet builders fill an IntReqHeader plus token
 * fields, call Twiddle, then RawSerialize the structure into the byte array they return.
 * UnRegTokenIdFromStreamer chains the buffer and MBP counters with the MBP packet builders. Every
 * method logs an exception and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Holds no instance state: all counts live in the clsVariables collections, so every instance
    /// reads and changes the same data.
    /// </summary>
    public class clsStreamerBCast
    {
        /// <summary>
        /// Returns the new registration count for the key: 1 on the first call, 2 on the second,
        /// and so on, or -1 when any argument is null or empty. A caller can treat a result of 1 as
        /// the point where a register request is first needed for this token.
        /// </summary>
        public int AddTokenToStreamerColl(string exch , string segment , string ExchSecID )
        {
            string key = string.Empty;
            int register = 0;
           
            try
            {
                // Null and empty are both rejected; comparing null with string.Empty does not
                // throw, so a null argument reaches the null check and the method returns -1.
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    // Parts are joined with no separator, so "NSE", "E" and "1234" give the key
                    // "NSEE1234". The Remove* helpers build the same key, so all callers must pass
                    // the three parts in this order.
                    key = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(key))
                    {
                        register = 1;
                        clsVariables.Streamer_Token_RegUnReg_Coll.Add(key, register);
                    }
                    else
                    {
                        // The stored count is read, the entry is removed and then added back with
                        // the count plus one, so a key seen twice holds 2 after this branch.
                        register = clsVariables.Streamer_Token_RegUnReg_Coll[key];
                        clsVariables.Streamer_Token_RegUnReg_Coll.Remove(key);
                        register++;
                        clsVariables.Streamer_Token_RegUnReg_Coll.Add(key, register);
                    }
                    // The returned value is the count now stored, not the count before the call.
                    return register;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                // The exception is logged under this method's name and then rethrown with throw,
                // which keeps the original stack trace for the caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "AddTokenToStreamerColl", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;

            }

        }

        /// <summary>
        /// Lowers the count for the key and returns the new value; when the count was 1 the key is
        /// removed and 0 comes back. A missing key or a null or empty argument returns -1, so a
        /// result of 0 marks the last holder leaving.
        /// </summary>
        public int RemoveTokenFromStreamerColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int register = 0;
            
            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(key))
                    {
                        // A key never added, or already dropped to zero, gives -1 and leaves the
                        // collection unchanged.
                        return -1;
                    }
                    else
                    {
                        register = clsVariables.Streamer_Token_RegUnReg_Coll[key];
                        // With a stored count of 3 the entry is replaced by 2 and 2 is returned;
                        // only a count of 1 or less takes the other branch.
                        if (register > 1)
                        {
                            clsVariables.Streamer_Token_RegUnReg_Coll.Remove(key);
                            register--;
                            clsVariables.Streamer_Token_RegUnReg_Coll.Add(key, register);
                        }
                        else
                        {
                            // The key is dropped rather than stored as 0, so a later
                            // AddTokenToStreamerColl starts it again at 1.
                            clsVariables.Streamer_Token_RegUnReg_Coll.Remove(key);
                            register--;
                        }
                    }
                    return register;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "RemoveTokenFromStreamerColl", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        
        /// <summary>
        /// Builds a single-token streamer register or unregister packet and returns its bytes, or
        /// null when the exchange or segment is null or empty. ExchSecID is not checked here and
        /// goes straight to Convert.ToInt32, so a non-numeric value throws and is logged and
        /// rethrown.
        /// </summary>
        public byte[] StreamerRegUnRegRequest(string lsExchange, string lsSegment, string ExchSecID, string streamertokenRegUnregFlag)
        {
            InteractiveStructure.STREAMER_TOKEN_REG_UNREG liStreamerTokenRegUnreg = new InteractiveStructure.STREAMER_TOKEN_REG_UNREG();
            // A zero-filled buffer of the structure's marshalled size is passed to
            // StructureFactory.GetStructure, and its result replaces the default instance, so
            // every field not set below keeps what that call produced.
            liStreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liStreamerTokenRegUnreg)]);
            try
           {
               // Only exchange and segment are validated; the flag is used later and a null flag
               // throws inside Trim, which the catch logs and rethrows.
               if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
               {
                   // PadRight widens a short exchange code to six characters, so "NSE" becomes
                   // "NSE   "; a longer code is not cut down and keeps its length.
                   liStreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();
                   
                       // Only "R", after trimming, selects the register code; any other flag
                       // value, including "U", produces an unregister request.
                       if (streamertokenRegUnregFlag.Trim() == "R")
                           liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_TOKEN_REG_REQ);
                       else
                           liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_TOKEN_UNREG_REQ);
                    
                    // MsgLength is the marshalled size of the whole structure, header included,
                    // cast to short.
                    liStreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)Marshal.SizeOf(liStreamerTokenRegUnreg);
                   liStreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                   // A sequence number is drawn from GetOrderSequenceNumber for each packet built,
                   // and cast to int for the header.
                   liStreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                   liStreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                   liStreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                   // Convert.ToInt32 parses the id as a whole number; a null string gives 0, while
                   // text that is not a number throws.
                   liStreamerTokenRegUnreg.TokenId = Convert.ToInt32(ExchSecID);
                   // AllToken 0 marks a request for the one TokenId above, unlike
                   // StreamerAllUnRegRequest, which sets TokenId 0 and AllToken 1.
                   liStreamerTokenRegUnreg.AllToken = 0;
                   clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING STREAMER REG/UNREG REQUEST", null, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                   // Twiddle runs after every field is set and before serialising, so whatever it
                   // changes applies to the finished structure that is turned into bytes.
                   liStreamerTokenRegUnreg.Twiddle();
                   // RawSerialize turns the finished structure into the byte array the caller
                   // sends.
                   return clsBALCommon.RawSerialize(liStreamerTokenRegUnreg);
                }
                else
                    return null;
             }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "STREAMER REG/UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }

        }


        /// <summary>
        /// Works like StreamerRegUnRegRequest but for a spread made of two tokens, using the spread
        /// structure and the spread streamer transaction codes.
        /// </summary>
        public byte[] StreamerSPREADRegUnRegRequest(string lsExchange, string lsSegment, string ExchSecID, string streamertokenRegUnregFlag)
        {
            InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG liStreamerTokenRegUnreg = new InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG();
            liStreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liStreamerTokenRegUnreg)]);
            try
            {
                if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
                {
                    liStreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();

                    if (streamertokenRegUnregFlag.Trim() == "R")
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_SPREAD_TOKEN_REG_REQ);
                    else
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_SPREAD_TOKEN_UNREG_REQ);
                      
                      liStreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)Marshal.SizeOf(liStreamerTokenRegUnreg);
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                    liStreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    liStreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                    liStreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // The id must hold two numbers joined by a hyphen: "1234-5678" gives TokenId1
                    // 1234 and TokenId2 5678. Without a hyphen the second index is out of range,
                    // and that exception is logged and rethrown.
                    string[] spreadTokenId = ExchSecID.Split(char.Parse("-"));
                    liStreamerTokenRegUnreg.TokenId1 = Convert.ToInt32(spreadTokenId[0]);
                    liStreamerTokenRegUnreg.TokenId2 = Convert.ToInt32(spreadTokenId[1]);
                    liStreamerTokenRegUnreg.AllToken = 0;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING STREAMER SPREAD REG/UNREG REQUEST", null, "",
                    clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    liStreamerTokenRegUnreg.Twiddle();
                    return clsBALCommon.RawSerialize(liStreamerTokenRegUnreg);
                }

                else
                    return null;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "STREAMER SPREAD REG/UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }

        }

        /// <summary>
        /// Tracks membership only, not a count: returns 1 when the key is newly added, 0 when it
        /// was already present, and -1 when any argument is null or empty. The stored value is
        /// always 1.
        /// </summary>
        public int AddTokenToSpacebarColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int reg = 0;
            
            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    // Uses the same exchange, segment and id key format as the streamer counters,
                    // but in the separate Streamer_SpaceBar_RegUnReg_Coll.
                    if (!clsVariables.Streamer_SpaceBar_RegUnReg_Coll.ContainsKey(key))
                    {
                        reg = 1;
                        clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Add(key, reg);
                    }
                    else
                        reg = 0;
                    return reg;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "AddTokenToSpacebarColl", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        /// <summary>
        /// Deletes the key if it is present; invalid input, an empty collection or a missing key
        /// all return without change or any signal to the caller.
        /// </summary>
        public void RemoveTokenFromSpacebarColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
           
            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    // The Count check skips the key lookup when the collection is empty; the
                    // result is the same either way.
                    if (clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Count > 0)
                    {
                        if (!clsVariables.Streamer_SpaceBar_RegUnReg_Coll.ContainsKey(key))
                            return;
                        else
                            clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Remove(key);
                    }
                }
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "RemoveTokenFromSpacebarColl", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Same removal as RemoveTokenFromSpacebarColl, but reports whether anything was removed:
        /// true only when the key was present.
        /// </summary>
        public bool RemoveFromSpacebarCollforContracts(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;

            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    if (clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Count > 0)
                    {
                        if (!clsVariables.Streamer_SpaceBar_RegUnReg_Coll.ContainsKey(key))
                            return false;
                        else
                            clsVariables.Streamer_SpaceBar_RegUnReg_Coll.Remove(key);
                        // Reached only after the key was found and removed, since the missing-key
                        // case returns false first.
                        return true;
                    }
                    else
                        return false;

                }
                else
                    return false;
            }

            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "RemoveFromSpacebarCollforContracts", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        
        /// <summary>
        /// Builds one unregister packet with AllToken set to 1 and TokenId 0, taking the exchange
        /// from clsVariables.gsExchToBeSent instead of a parameter. It touches none of the count
        /// collections, so entries there stay as they are.
        /// </summary>
        public byte[] StreamerAllUnRegRequest()
        {
            InteractiveStructure.STREAMER_TOKEN_REG_UNREG liStreamerTokenRegUnreg = new InteractiveStructure.STREAMER_TOKEN_REG_UNREG();
            liStreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liStreamerTokenRegUnreg)]);
            try
            {
                // gsExchToBeSent is padded to six characters like the other exchange codes; a null
                // value throws here and is logged and rethrown.
                liStreamerTokenRegUnreg.IntReqHeader.ExcgId = clsVariables.gsExchToBeSent.PadRight(6).ToCharArray();
                liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_TOKEN_UNREG_REQ);
                liStreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)Marshal.SizeOf(liStreamerTokenRegUnreg);
                // Segment comes from the enabled-market flags. Example: only gblnNSECdx true gives
                // "F"; gblnBSEDrv true with gblnNSE and gblnBSE false gives "D"; gblnNSE true
                // gives "E" whatever the other flags are, as does every other mix.
                if ((clsVariables.gblnNSECdx || clsVariables.gblnBSECdx) && (!clsVariables.gblnNSE && !clsVariables.gblnBSE && !clsVariables.gblnNSEDrv && !clsVariables.gblnBSEDrv))
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = "F".ToCharArray();
                else if ((clsVariables.gblnNSEDrv || clsVariables.gblnBSEDrv) && (!clsVariables.gblnNSE && !clsVariables.gblnBSE))
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = "D".ToCharArray();
                else
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = "E".ToCharArray();
                
                liStreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                liStreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId =Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                liStreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // TokenId 0 with AllToken 1 covers all tokens in one request rather than naming
                // one.
                liStreamerTokenRegUnreg.TokenId = 0;
                liStreamerTokenRegUnreg.AllToken = 1;

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", " SENDING STREAMER ALL UNREG REQUEST", null, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                liStreamerTokenRegUnreg.Twiddle();

                return clsBALCommon.RawSerialize(liStreamerTokenRegUnreg);
            }
            catch(Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "STREAMER ALL UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Packs liNoOfRecords single-token ids into one bulk register or unregister packet,
        /// returning null when the exchange or segment is null or empty. liNoOfRecords must not
        /// exceed the length of StreamerExchSecIDArr or of Sub_Tokens, or indexing throws and is
        /// logged and rethrown.
        /// </summary>
        public byte[] BulkStreamerRegUnRegRequest(string lsExchange, string lsSegment, string[] StreamerExchSecIDArr, string lsStreamerRegUnregFlag, int liNoOfRecords)
        {
            InteractiveStructure.STREAMER_BULK_TOKEN_REG_UNREG liBulkstreamerTokenRegUnreg = new InteractiveStructure.STREAMER_BULK_TOKEN_REG_UNREG();
            liBulkstreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_BULK_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liBulkstreamerTokenRegUnreg)]);
            int loopcount = 0;

            try
            {
                if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
                {
                    liBulkstreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();

                    // Unlike the single-token builders, the flag is not trimmed, so "R " with a
                    // trailing space produces an unregister request.
                    if (lsStreamerRegUnregFlag == "R")
                        liBulkstreamerTokenRegUnreg.IntReqHeader.InternalTransCode = (Int16)clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_TOKEN_BULK_REG_REQ;
                    else
                        liBulkstreamerTokenRegUnreg.IntReqHeader.InternalTransCode = (Int16)clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_TOKEN_BULK_UNREG_REQ;

                    liBulkstreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(liBulkstreamerTokenRegUnreg));
                    liBulkstreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                    liBulkstreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    liBulkstreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                    liBulkstreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // NoOfToken records how many Sub_Tokens entries are filled; entries beyond
                    // that count keep the values GetStructure produced.
                    liBulkstreamerTokenRegUnreg.NoOfToken = (short)liNoOfRecords;

                    loopcount = 0;
                    // With 3 records, entries 0 to 2 each get the matching array element parsed as
                    // an integer into TokenId1; with 0 records the loop is skipped and only the
                    // header and count are sent.
                    for (loopcount = 0; loopcount < liNoOfRecords; loopcount++)
                    {
                        liBulkstreamerTokenRegUnreg.Sub_Tokens[loopcount].TokenId1 = Convert.ToInt32(StreamerExchSecIDArr[loopcount]);
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SEND ING BULK STREAMER REG UNREG REQUEST", null, "",
                      clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    liBulkstreamerTokenRegUnreg.Twiddle();
                    return clsBALCommon.RawSerialize(liBulkstreamerTokenRegUnreg);
                }
                return null;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK STREAMER REG UNREG REQUEST", e, "",
              clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Bulk form of the spread request: each array element is a hyphen-joined pair that fills
        /// TokenId1 and TokenId2 of one Sub_Tokens entry. The same preconditions on liNoOfRecords
        /// apply as in BulkStreamerRegUnRegRequest.
        /// </summary>
        public byte[] BulkStreamerSPREADRegUnRegRequest(string lsExchange, string lsSegment, string[] StreamerExchSecIDArr, string lsStreamerRegUnregFlag, int liNoOfRecords)
        {
            InteractiveStructure.STREAMER_BULK_SPREAD_TOKEN_REG_UNREG liBulkstreamerTokenRegUnreg = new InteractiveStructure.STREAMER_BULK_SPREAD_TOKEN_REG_UNREG();
            liBulkstreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_BULK_SPREAD_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liBulkstreamerTokenRegUnreg)]);
            int loopcount = 0;

            try
            {
                if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
                {
                    liBulkstreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();

                    // This builder uses the MBP spread bulk transaction codes, while
                    // BulkStreamerRegUnRegRequest uses the streamer bulk codes.
                    if (lsStreamerRegUnregFlag == "R")
                        liBulkstreamerTokenRegUnreg.IntReqHeader.InternalTransCode = (Int16)clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_SPREAD_TOKEN_BULK_REG_REQ;
                    else
                        liBulkstreamerTokenRegUnreg.IntReqHeader.InternalTransCode = (Int16)clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_SPREAD_TOKEN_BULK_UNREG_REQ;

                    liBulkstreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(liBulkstreamerTokenRegUnreg));
                    liBulkstreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                    liBulkstreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    liBulkstreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    liBulkstreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    liBulkstreamerTokenRegUnreg.NoOfToken = (short)liNoOfRecords;

                    loopcount = 0;
                    for (loopcount = 0; loopcount <= liNoOfRecords - 1; loopcount++)
                    {
                        // "1234-5678" fills TokenId1 1234 and TokenId2 5678 for this entry; an
                        // element without a hyphen throws on the second index.
                        string[] spreadtoken1 = StreamerExchSecIDArr[loopcount].Split(char.Parse("-"));
                        liBulkstreamerTokenRegUnreg.Sub_Tokens[loopcount].TokenId1 = Convert.ToInt32(spreadtoken1[0]);
                        liBulkstreamerTokenRegUnreg.Sub_Tokens[loopcount].TokenId2 = Convert.ToInt32(spreadtoken1[1]);
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING BULK STREAMER REG UNREG REQUEST", null, "",
                     clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    liBulkstreamerTokenRegUnreg.Twiddle();
                    return clsBALCommon.RawSerialize(liBulkstreamerTokenRegUnreg);
                }
                return null;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK STREAMER REG UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        /// <summary>
        /// Builds a bulk market-watch register packet from string fields (Exch, MktType, Symbol) of
        /// each array element. It has no register or unregister flag and always sends
        /// TC_INT_STREAMER_MKT_WATCH_REG_REQ.
        /// </summary>
        public byte[] Streamer_Bulk_Start_MktWatch_Tcp(string lsExchange, string lsSegment, InteractiveStructure.STREAMER_BULK_MKT_WATCH[] StreamerExchSecArr, int liNoOfRecords)
        {
            InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ liStreamertoken = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ();
            int loopcount = 0;
            liStreamertoken = StructureFactory<InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ>.GetStructure(new byte[Marshal.SizeOf(liStreamertoken)]);

            try
            {
                // There is no null or empty check on exchange or segment here; a null value throws
                // on PadRight or ToCharArray and is logged and rethrown.
                liStreamertoken.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                liStreamertoken.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();
                liStreamertoken.IntReqHeader.InternalTransCode = (Int16)clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_MKT_WATCH_REG_REQ;
                liStreamertoken.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(liStreamertoken));
                liStreamertoken.IntReqHeader.Segment = lsSegment.ToCharArray();
                liStreamertoken.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                liStreamertoken.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                liStreamertoken.NoOfToken = (Int16)liNoOfRecords;

                loopcount = 0;
                for (loopcount = 0; loopcount <= liNoOfRecords - 1; loopcount++)
                {
                    // Each element's fields are padded to 6, 5 and 30 characters; longer values
                    // are not shortened.
                    liStreamertoken.SubBulLTPDetails[loopcount].exchid = StreamerExchSecArr[loopcount].Exch.PadRight(6).ToCharArray();
                    liStreamertoken.SubBulLTPDetails[loopcount].MktType = StreamerExchSecArr[loopcount].MktType.PadRight(5).ToCharArray();
                    liStreamertoken.SubBulLTPDetails[loopcount].SecurityId = StreamerExchSecArr[loopcount].Symbol.PadRight(30).ToCharArray();
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING BULK STREAMER LTP REQUEST", null, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                liStreamertoken.Twiddle();
                return clsBALCommon.RawSerialize(liStreamertoken);
            }
            catch(Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK STREAMER LTP REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        
        /// <summary>
        /// Same packet and transaction code as Streamer_Bulk_Start_MktWatch_Tcp, but each input
        /// field is first turned into a string by getString before padding.
        /// </summary>
        public byte[] Streamer_Bulk_Drv_Start_MktWatch_Tcp(string lsExchange, string lsSegment, InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] StreamerExchSecArr, int liNoOfRecords)
        {
            InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ liStreamertoken = new InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ();
            int loopcount = 0;
            liStreamertoken = StructureFactory<InteractiveStructure.STREAMER_BULK_MKT_WATCH_UPD_REQ>.GetStructure(new byte[Marshal.SizeOf(liStreamertoken)]);

            try
            {
                liStreamertoken.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                liStreamertoken.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();
                liStreamertoken.IntReqHeader.InternalTransCode = Convert.ToInt16((int)clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_MKT_WATCH_REG_REQ);
                liStreamertoken.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(liStreamertoken));
                liStreamertoken.IntReqHeader.Segment = lsSegment.ToCharArray();
                liStreamertoken.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                liStreamertoken.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                liStreamertoken.NoOfToken = (Int16)liNoOfRecords;

                loopcount = 0;
                for (loopcount = 0; loopcount <= liNoOfRecords - 1; loopcount++)
                {
                    // The exchange id inside each entry is padded to four characters here, while
                    // the header ExcgId above and the same field in the other market-watch builder
                    // use six.
                    liStreamertoken.SubBulLTPDetails[loopcount].exchid = (clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].exchid).PadRight(4).ToCharArray());
                    liStreamertoken.SubBulLTPDetails[loopcount].MktType = (clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].MktType).PadRight(5).ToCharArray());
                    liStreamertoken.SubBulLTPDetails[loopcount].SecurityId = (clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].SecurityId).PadRight(30).ToCharArray());
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK DRV STREAMER LTP REQUEST", null, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                liStreamertoken.Twiddle();
                return clsBALCommon.RawSerialize(liStreamertoken);
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK DRV STREAMER LTP REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }

        }


        #region "Structure Populations"

        /// <summary>
        /// Spread form of the bulk market-watch register: each element's SecurityId holds two ids
        /// joined by a hyphen, and they fill SecurityId1 and SecurityId2 of one SubBulLTPDetails1
        /// entry.
        /// </summary>
        public byte[] Streamer_Bulk_Start_SpreadMktWatch_Tcp(string lsExchange, string lsSegment, InteractiveStructure.STREAMER_BULK_MKT_WATCH_TOKEN[] StreamerExchSecArr, int liNoOfRecords)
        {
            InteractiveStructure.STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ liStreamertoken = new InteractiveStructure.STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ();
            Int32 loopcount = 0;
            liStreamertoken = StructureFactory<InteractiveStructure.STREAMER_BULK_SPREAD_MKT_WATCH_UPD_REQ>.GetStructure(new byte[Marshal.SizeOf(liStreamertoken)]);

            try
            {
                liStreamertoken.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                liStreamertoken.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();
                liStreamertoken.IntReqHeader.InternalTransCode = Convert.ToInt16((int)clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_SPREAD_MKT_WATCH_REG_REQ);
                liStreamertoken.IntReqHeader.MsgLength = (Int16)(Marshal.SizeOf(liStreamertoken));
                liStreamertoken.IntReqHeader.Segment = lsSegment.ToCharArray();
                liStreamertoken.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                liStreamertoken.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                liStreamertoken.NoOfToken = (Int16)liNoOfRecords;

                loopcount = 0;
                for (loopcount = 0; loopcount <= liNoOfRecords - 1; loopcount++)
                {
                    liStreamertoken.SubBulLTPDetails1[loopcount].exchid = (clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].exchid).PadRight(4).ToCharArray());
                    liStreamertoken.SubBulLTPDetails1[loopcount].MktType = (clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].MktType).PadRight(5).ToCharArray());
                    // For "ABC-XYZ", SecurityId1 gets "ABC" and SecurityId2 gets "XYZ", each
                    // padded to 30 characters; a value with no hyphen throws on the second index.
                    string[] spreadSymbol = clsBALCommon.gobjclsFunction.getString(StreamerExchSecArr[loopcount].SecurityId).Split(Convert.ToChar("-"));
                    liStreamertoken.SubBulLTPDetails1[loopcount].SecurityId1 = (spreadSymbol[0].PadRight(30).ToCharArray());
                    liStreamertoken.SubBulLTPDetails1[loopcount].SecurityId2 = (spreadSymbol[1].PadRight(30).ToCharArray());
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING BULK SPREAD STREAMER LTP REQUEST", null, "",
                 clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                liStreamertoken.Twiddle();
                return clsBALCommon.RawSerialize(liStreamertoken);
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "BULK SPREAD STREAMER LTP REQUEST", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        #endregion

        #region "MBP"
        /// <summary>
        /// Same counting as AddTokenToStreamerColl, but against Streamer_MBP_RegUnReg_Coll: 1 on
        /// first use of a key, one higher on each later call, and -1 for null or empty input.
        /// </summary>
        public int AddTokenToMBPColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int register = 0;

            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    // The MBP counts are kept apart from the streamer token counts, so one key can
                    // hold different values in each collection.
                    if (!clsVariables.Streamer_MBP_RegUnReg_Coll.ContainsKey(key))
                    {
                        register = 1;
                        clsVariables.Streamer_MBP_RegUnReg_Coll.Add(key, register);
                    }
                    else
                    {
                        register = clsVariables.Streamer_MBP_RegUnReg_Coll[key];
                        clsVariables.Streamer_MBP_RegUnReg_Coll.Remove(key);
                        register++;
                        clsVariables.Streamer_MBP_RegUnReg_Coll.Add(key, register);
                    }
                    return register;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "AddTokenToMBPColl", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;

            }

        }

        /// <summary>
        /// Mirrors RemoveTokenFromStreamerColl on the MBP collection: returns the reduced count, 0
        /// when the last holder leaves and the key is dropped, and -1 for a missing key or invalid
        /// input.
        /// </summary>
        public int RemoveTokenFromMBPColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int register = 0;

            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_MBP_RegUnReg_Coll.ContainsKey(key))
                    {
                        return -1;
                    }
                    else
                    {
                        register = clsVariables.Streamer_MBP_RegUnReg_Coll[key];
                        if (register > 1)
                        {
                            clsVariables.Streamer_MBP_RegUnReg_Coll.Remove(key);
                            register--;
                            clsVariables.Streamer_MBP_RegUnReg_Coll.Add(key, register);
                        }
                        else
                        {
                            clsVariables.Streamer_MBP_RegUnReg_Coll.Remove(key);
                            register--;
                        }
                    }
                    // UnRegTokenIdFromStreamer sends an MBP unregister only when this value is
                    // exactly 0.
                    return register;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "RemoveTokenFromMBPColl", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        #endregion

        #region "BUFFER MBP"
        /// <summary>
        /// Counts holders in Streamer_Buffer_RegUnReg_Coll in the same way as the other Add*
        /// helpers, returning the new count or -1 for null or empty input.
        /// </summary>
        public int AddtoBufferColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int register = 0;
            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_Buffer_RegUnReg_Coll.ContainsKey(key))
                    {
                        register = 1;
                        clsVariables.Streamer_Buffer_RegUnReg_Coll.Add(key, register);
                    }
                    else
                    {
                        register = clsVariables.Streamer_Buffer_RegUnReg_Coll[key];
                        clsVariables.Streamer_Buffer_RegUnReg_Coll.Remove(key);
                        register++;
                        clsVariables.Streamer_Buffer_RegUnReg_Coll.Add(key, register);
                    }
                    return register;
                }
                else
                    return -1;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "AddtoBufferColl", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }
        /// <summary>
        /// Reduces the buffer count like the other Remove* helpers, but returns 655256 instead of
        /// -1 for a missing key or invalid input. UnRegTokenIdFromStreamer compares against this
        /// value to decide whether to try the MBP collection.
        /// </summary>
        public int RemovefromBufferColl(string exch, string segment, string ExchSecID)
        {
            string key = string.Empty;
            int register = 0;
            try
            {
                if (exch != string.Empty && exch != null && segment != string.Empty && segment != null && ExchSecID != string.Empty && ExchSecID != null)
                {
                    key = exch + segment + ExchSecID;
                    if (!clsVariables.Streamer_Buffer_RegUnReg_Coll.ContainsKey(key))
                    {
                        // The same 655256 value is returned for a missing key and for null or
                        // empty arguments, so callers cannot tell the two apart.
                        return 655256;
                    }
                    else
                    {
                        register = clsVariables.Streamer_Buffer_RegUnReg_Coll[key];
                        if (register > 1)
                        {
                            clsVariables.Streamer_Buffer_RegUnReg_Coll.Remove(key);
                            register--;
                            clsVariables.Streamer_Buffer_RegUnReg_Coll.Add(key, register);
                        }
                        else
                        {
                            clsVariables.Streamer_Buffer_RegUnReg_Coll.Remove(key);
                            register--;
                        }
                    }
                    // Returns the count left after removing one holder: a stored 2 returns 1, and
                    // a stored 1 removes the key and returns 0.
                    return register;
                }
                else
                    return 655256;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "RemovefromBufferColl", e, "",
                  clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Builds a single-token MBP register or unregister packet with the same layout and steps
        /// as StreamerRegUnRegRequest, differing only in the MBP transaction codes.
        /// </summary>
        public byte[] StreamerMBPRegUnRegRequest(string lsExchange, string lsSegment, string ExchSecID, string streamertokenRegUnregFlag)
        {
            InteractiveStructure.STREAMER_TOKEN_REG_UNREG liStreamerTokenRegUnreg = new InteractiveStructure.STREAMER_TOKEN_REG_UNREG();
            liStreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liStreamerTokenRegUnreg)]);
            try
            {
                if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
                {
                    liStreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();
                    // Any trimmed flag other than "R" selects the MBP unregister code;
                    // UnRegTokenIdFromStreamer passes "U".
                    if (streamertokenRegUnregFlag.Trim() == "R")
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_TOKEN_REG_REQ);
                    else
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_TOKEN_UNREG_REQ);
                    liStreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)Marshal.SizeOf(liStreamerTokenRegUnreg);
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                    liStreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    liStreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                    liStreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    liStreamerTokenRegUnreg.TokenId = Convert.ToInt32(ExchSecID);
                    liStreamerTokenRegUnreg.AllToken = 0;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING STREAMER MBP REG/UNREG REQUEST", null, "",
                     clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    liStreamerTokenRegUnreg.Twiddle();
                    return clsBALCommon.RawSerialize(liStreamerTokenRegUnreg);
                }
                return null;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "STREAMER MBP REG/UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }

        }
        /// <summary>
        /// Spread form of the MBP request: the hyphen-joined id fills TokenId1 and TokenId2, and
        /// the MBP spread codes are used.
        /// </summary>
        public byte[] StreamerSPREADMBPRegUnRegRequest(string lsExchange, string lsSegment, string ExchSecID, string streamertokenRegUnregFlag)
        {
            InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG liStreamerTokenRegUnreg = new InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG();
            liStreamerTokenRegUnreg = StructureFactory<InteractiveStructure.STREAMER_SPREAD_TOKEN_REG_UNREG>.GetStructure(new byte[Marshal.SizeOf(liStreamerTokenRegUnreg)]);
            try
            {
                if (lsExchange != string.Empty && lsExchange != null && lsSegment != string.Empty && lsSegment != null)
                {
                    liStreamerTokenRegUnreg.IntReqHeader.ExcgId = lsExchange.PadRight(6).ToCharArray();

                    if (streamertokenRegUnregFlag.Trim() == "R")
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_SPREAD_TOKEN_REG_REQ);
                    else
                        liStreamerTokenRegUnreg.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_SPREAD_TOKEN_UNREG_REQ);

                    liStreamerTokenRegUnreg.IntReqHeader.MsgLength = (short)Marshal.SizeOf(liStreamerTokenRegUnreg);
                    liStreamerTokenRegUnreg.IntReqHeader.Segment = lsSegment.ToCharArray();
                    liStreamerTokenRegUnreg.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    liStreamerTokenRegUnreg.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((clsBALCommon.gobjclsLogin.UserId));
                    liStreamerTokenRegUnreg.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    // "1234-5678" splits into TokenId1 1234 and TokenId2 5678; with no hyphen the
                    // second index throws and is logged and rethrown.
                    string[] spreadTokenId = ExchSecID.Split(char.Parse("-"));
                    liStreamerTokenRegUnreg.TokenId1 = Convert.ToInt32(spreadTokenId[0]);
                    liStreamerTokenRegUnreg.TokenId2 = Convert.ToInt32(spreadTokenId[1]);
                    liStreamerTokenRegUnreg.AllToken = 0;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "SENDING STREAMER SPREAD MBP REG/UNREG REQUEST", null, "",
                     clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                    liStreamerTokenRegUnreg.Twiddle();
                    return clsBALCommon.RawSerialize(liStreamerTokenRegUnreg);
                }

                else
                    return null;

            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "STREAMER SPREAD MBP REG/UNREG REQUEST", e, "",
                   clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                throw;
            }

        }

        /// <summary>
        /// Drops one holder of a token's MBP feed and returns an unregister packet only when no
        /// holder is left; otherwise it returns null. The segment is looked up from instId, the
        /// buffer count is tried first, and the MBP count is used when the buffer has no entry for
        /// the key.
        /// </summary>
        public byte[] UnRegTokenIdFromStreamer(string exchId, string tokenId, string instId, string mktType)
        {
            string relatedSegment = string.Empty;
            int cntr = 0;
            try
            {
                // In any broadcast mode other than Public or Selective, no count is changed and
                // null is returned.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Public || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Selective)
                {
                    // The instrument id is upper-cased and trimmed before the lookup; if no
                    // segment is found, relatedSegment holds whatever TryGetValue leaves in it,
                    // and a null or empty segment makes the remove helpers reject the input.
                    clsBALCommon.gobjclsVariable.GetSegment.TryGetValue(instId.ToUpper().Trim(), out relatedSegment);

                    // An empty buffer collection skips straight to the MBP count, because
                    // RemovefromBufferColl would only return its not-found value.
                    if (clsVariables.Streamer_Buffer_RegUnReg_Coll.Count > 0)
                    {
                        cntr = RemovefromBufferColl(exchId, relatedSegment, tokenId);
                        // 655256 means the buffer held no entry for this key, so one holder is
                        // removed from the MBP count instead. If the buffer did hold the key, the
                        // MBP count is left untouched even when the buffer count stays above 0.
                        if (cntr == 655256)
                            cntr = RemoveTokenFromMBPColl(exchId, relatedSegment, tokenId);
                    }
                    else
                        cntr = RemoveTokenFromMBPColl(exchId, relatedSegment, tokenId);

                    // Only a count that reaches exactly 0 leads to a packet. Example: an MBP count
                    // of 2 drops to 1 and null is returned; a count of 1 drops to 0 and an
                    // unregister packet is built. Not-found results (-1, or 655256 from the
                    // buffer) give null.
                    if (cntr == 0)
                    {
                        // Market type "SS" routes to the two-token spread builder, which expects a
                        // hyphen-joined tokenId; every other market type uses the single-token
                        // builder.
                        if (mktType == "SS")
                            return StreamerSPREADMBPRegUnRegRequest(exchId, relatedSegment, tokenId, "U");
                        else
                            return StreamerMBPRegUnRegRequest(exchId, relatedSegment, tokenId, "U");
                    }
                    else
                        return null;
                }
                // Reached only when the broadcast mode is neither Public nor Selective.
                return null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsStreamerBCast", "UnRegTokenIdFromStreamer", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information,
                                        clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                // The exception is logged and rethrown, so any count already lowered before the
                // failure stays lowered.
                throw;
            }
        }
    }
}

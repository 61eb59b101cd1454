/*
 * Builds binary request packets for depository holding queries. SetHoldReqData fills an
 * INT_DP_HOLD_REQUEST from the DP name, account, hold/release flag and settlement type, plus
 * global login and market state. GetShowDetailsReq fills an INT_TCP_DP_ACC_DETAILS_REQ from
 * Exchange, Segment and ClientId. Callers set the properties first and then call a builder. Each
 * builder calls Twiddle and then RawSerialize to produce the bytes. GetUserTerminal maps the
 * global user type to a terminal label.
 */
using System;
using System.Data;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;

namespace RaldeVia.MiraVex
{
    //Class for Dp Holding
    public class clsDematBalance
    {
        #region Global Variables

        /// <summary>
        /// Public field that SetHoldReqData replaces on each call with the result of the DP code
        /// lookup for DPName.
        /// </summary>
        public DataTable dtTble = new DataTable();
        public bool gsDematFromMF;

        private string exchange = string.Empty;
        private string segment = string.Empty;
        private string dPName = string.Empty;
        private string dpAcc = string.Empty;
        private string hldRelFlag = string.Empty;
        private string dpSettlType = string.Empty;
        private string cboDpName = string.Empty;
        private string clientId = string.Empty;

        #endregion

        #region Properties

        public string Exchange
        {
            get { return exchange; }
            set { exchange = value; }
        }

        public string Segment
        {
            get { return segment; }
            set { segment = value; }
        }

        public string DPName
        {
            get { return dPName; }
            set { dPName = value; }
        }

        public string DpAcc
        {
            get { return dpAcc; }
            set { dpAcc = value; }
        }

        public string HldRelFlag
        {
            get { return hldRelFlag; }
            set { hldRelFlag = value; }
        }

        public string DpSettlType
        {
            get { return dpSettlType; }
            set { dpSettlType = value; }
        }

        public string CboDpName
        {
            get { return cboDpName; }
            set { cboDpName = value; }
        }

        public string ClientId
        {
            get { return clientId; }
            set { clientId = value; }
        }

        #endregion

        /// <summary>
        /// This method returns the request data for dp hold.
        /// </summary>
        /// <returns></returns>
        public byte[] SetHoldReqData()
        {
            // Stays null if any step throws. The exception is logged and null is returned instead
            // of the packet.
            byte[] bytes = null;
            try
            {
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DP_HOLD_REQUEST objDpHold = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_DP_HOLD_REQUEST();
                //Set Header
                objDpHold.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                objDpHold.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DP_RELEASE_DETAIL_REQ);
                // MsgLength is the marshalled size of the whole structure, header included. It is
                // taken before the fields are filled, so it does not depend on their values.
                // Convert.ToInt16 throws if the size exceeds 32767.
                objDpHold.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(objDpHold));
                objDpHold.IntReqHeader.Segment = ("E").ToString().PadRight(1).ToCharArray();
                objDpHold.IntReqHeader.SeqNo = 0;
                // The login UserId text must parse as an Int32. Otherwise the exception reaches
                // the catch and null is returned.
                objDpHold.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);

                // The user type is padded to five characters. GetShowDetailsReq sends the same
                // value unpadded.
                objDpHold.IntReqHeader.UserTypeOrLogInfoType = (clsBALCommon.gobjclsLogin.UserType).ToString().PadRight(5).ToCharArray();

                //Set Header
                if (clsVariables.gblnNSE)
                {
                    // These flags override the NSE and "E" header defaults set above, and the
                    // first true flag wins. If no flag is set, the defaults stay.
                    objDpHold.IntReqHeader.ExcgId = "NSE".ToCharArray();
                    objDpHold.IntReqHeader.Segment = "E".ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    objDpHold.IntReqHeader.ExcgId = "NSE".ToCharArray();
                    objDpHold.IntReqHeader.Segment = "D".ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    objDpHold.IntReqHeader.ExcgId = "BSE".ToCharArray();
                    objDpHold.IntReqHeader.Segment = "E".ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    objDpHold.IntReqHeader.ExcgId = "BSE".ToCharArray();
                    objDpHold.IntReqHeader.Segment = "D".ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    objDpHold.IntReqHeader.ExcgId = "NSE".ToCharArray();
                    objDpHold.IntReqHeader.Segment = "F".ToCharArray();
                }
                // The DP code comes from the first row of the lookup by DPName. If no row matches,
                // DpCode keeps the structure's default value.
                dtTble = clsQueries.GetDistinctDpCode(dPName);
                if (dtTble != null && dtTble.Rows.Count != 0)
                {
                    objDpHold.DpCode = dtTble.Rows[0]["DM_DP_CODE"].ToString().ToCharArray();
                }
                // The body segment is "E" for every request, whatever segment the header carries.
                objDpHold.Segment = "E".ToCharArray();
                objDpHold.DpAccountNo = dpAcc.ToCharArray();
                objDpHold.ClientId = clsVariables.gstrEntityID.ToCharArray();
                objDpHold.ClientType = clsVariables.gstrOWSClientType.ToCharArray();
                objDpHold.HoldRelFlag = hldRelFlag.ToCharArray();
                // Every request sends "%" as SecurityId and "C" as ProductId.
                objDpHold.SecurityId = "%".ToCharArray();
                objDpHold.ProductId = "C".ToCharArray();
                // Settlement type text maps to codes: "NRO PIS" is 1, "NRO NON-PIS" is 2, "NRE
                // PIS" is 3 and "NRE NON-PIS" is 4. Any other text, including empty, becomes 0.
                switch (dpSettlType)
                {
                    case "NRO PIS":
                        objDpHold.SettType = 1;
                        break;
                    case "NRO NON-PIS":
                        objDpHold.SettType = 2;
                        break;
                    case "NRE PIS":
                        objDpHold.SettType = 3;
                        break;
                    case "NRE NON-PIS":
                        objDpHold.SettType = 4;
                        break;
                    default:
                        objDpHold.SettType = 0;
                        break;

                }
                // Twiddle runs once, after every field is filled and just before RawSerialize
                // copies the structure into bytes.
                objDpHold.Twiddle();
                bytes = clsBALCommon.RawSerialize(objDpHold);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, this.GetType().Name + "_" + System.Reflection.MethodBase.GetCurrentMethod().Name, string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
            return bytes;
        }

        /// <summary>
        /// This method returns the USer terminal
        /// </summary>
        /// <returns></returns>
        public string GetUserTerminal()
        {
            string strUserTerminal = string.Empty;
            // 'T'.ToString() is "T", and user type "T" yields "TWS". The operator user type yields
            // the operator terminal value. Any other type returns an empty string.
            if (clsVariables.gstrUserType == 'T'.ToString())//'T' = Trading Member
            {
                strUserTerminal = "TWS".ToString();
            }
            else if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
            {
                strUserTerminal = clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_TERMINAL.ToString();
            }
            return strUserTerminal;
        }

        /// <summary>
        /// This method sets the data for the holding req.
        /// </summary>
        /// <returns></returns>
        public byte[] GetShowDetailsReq()
        {
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TCP_DP_ACC_DETAILS_REQ objHldReq = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TCP_DP_ACC_DETAILS_REQ();
            // PadRight fills Exchange to six characters but never truncates, so a longer exchange
            // id keeps its full length.
            objHldReq.IntReqHeader.ExcgId = Exchange.PadRight(6).ToCharArray();
            objHldReq.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_DP_HOLD_DETAILS_REQ);
            objHldReq.IntReqHeader.MsgLength = Convert.ToInt16(System.Runtime.InteropServices.Marshal.SizeOf(objHldReq));
            objHldReq.IntReqHeader.Segment = Segment.PadRight(1).ToCharArray();
            objHldReq.IntReqHeader.SeqNo = 0;
            // This method has no try, so a UserId that is not numeric throws FormatException to
            // the caller.
            objHldReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
            objHldReq.IntReqHeader.UserTypeOrLogInfoType = (Convert.ToString(clsBALCommon.gobjclsLogin.UserType)).ToCharArray();
            // The client id is padded to 12 characters. A null ClientId throws
            // NullReferenceException here, and this method does not catch it.
            objHldReq.ClientId = Convert.ToString(clientId.PadRight(12)).ToCharArray();
            // SecurityId is sent as 12 spaces, and DPCode as "%" padded to 12.
            objHldReq.SecurityId = (string.Empty.PadRight(12)).ToCharArray();
            objHldReq.DPCode = ("%".PadRight(12)).ToCharArray();

            objHldReq.Twiddle();
            // Unlike SetHoldReqData, this method never returns null: it either returns the
            // serialized bytes or lets the exception propagate.
            return clsBALCommon.RawSerialize(objHldReq);

        }
    }
}

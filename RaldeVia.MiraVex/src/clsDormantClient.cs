using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;

namespace RaldeVia.MiraVex {
    public class clsDormantClient {

        string qSearchBy;

        public void TcpUpdateClient(ref List<INT_DORMANT_CLIENT_DETAILS_RESP> lstArrOWSClidl) {

            int k = 0;
            object[] arrObje = null;

            try {

                for (k = 0; k <= lstArrOWSClidl.Count - 1; k++) {

                    string sControllerID = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aControllerId);
                    string sEntityId = clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aEntityId);

                    arrObje = new object[] {

                        sEntityId,
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aClientName),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aClientType),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aVerification_Code),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_DP_Avail_Flg),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_RoundTrimFlag),
lstArrOWSClidl[k].fDP_Haircut_Pct,
sControllerID,
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aNseEquDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aNseDrvDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aBseEquDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aBseDrvDefCust),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_aDefExch),
lstArrOWSClidl[k].iDefQty,
lstArrOWSClidl[k].iDefDecPts,
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].cEM_IntraProdPriv),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].c_Rp_Limit_Strategy),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].cFamilyID),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].cAccType),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].cExchClientID),
clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].cRelationshipManager),
                        clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].CAClientType).ToUpper(),
                        clsBALCommon.gobjclsFunction.getString(lstArrOWSClidl[k].KYC).ToUpper()
                    };

                    try {

                        if (!ReadLDBforExistingClient(1, sEntityId)) {

                            if (clsVariables.gstrEntityID.Equals(sControllerID)) {

                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtOWSClientMstr",
                                    @"Insert into client_master(
 CM_ENTITY_ID
,CM_NAME
,CM_CLIENT_TYPE
,CM_VERIFICATION_CODE
,ED_DP_AVAIL_STAT_FLG
,cRoundTrimFlg
,ED_DP_HAIRCUT_PCT
,CM_CONTROLLER_ID
,NSE_Eq_Custodian_Id
,NSE_Drv_Custodian_Id
,BSE_Eq_Custodian_Id
,BSE_Drv_Custodian_Id
,Default_Exch
,iDiscQty
,iDecimalPoints
,MARGIN_CC_PRIV_FLAG
,RP_LMT_STRATERGY
,EM_FAMILY_ID
,EM_ACC_TYPE
,EM_EXCH_CLIENT_ID
,EM_RLTN_MNGR
,CM_CA_CLIENT_TYPE
, KYC
 )values (
 @CM_ENTITY_ID
,  @CM_NAME
,  @CM_CLIENT_TYPE
,  @CM_VERIFICATION_CODE
,  @ED_DP_AVAIL_STAT_FLG
,  @cRoundTrimFlg
,  @ED_DP_HAIRCUT_PCT
,  @CM_CONTROLLER_ID
,  @NSE_Eq_Custodian_Id
,  @NSE_Drv_Custodian_Id
,  @BSE_Eq_Custodian_Id
,  @BSE_Drv_Custodian_Id
,  @Default_Exch
,  @iDiscQty
,  @iDecimalPoints
,  @MARGIN_CC_PRIV_FLAG
,  @RP_LMT_STRATERGY
,  @EM_FAMILY_ID
,  @EM_ACC_TYPE
,  @EM_EXCH_CLIENT_ID
,  @EM_RLTN_MNGR
,  @CM_CA_CLIENT_TYPE
,  @KYC
 ) ", ref arrObje);
                            } else {

                                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrTcpUpdtRemoteClientMstr",
                                    @"Insert into remote_client_master(
 CM_ENTITY_ID
,CM_NAME
,CM_CLIENT_TYPE
,CM_VERIFICATION_CODE
,ED_DP_AVAIL_STAT_FLG
,cRoundTrimFlg
,ED_DP_HAIRCUT_PCT
,CM_CONTROLLER_ID
,NSE_Eq_Custodian_Id
,NSE_Drv_Custodian_Id
,BSE_Eq_Custodian_Id
,BSE_Drv_Custodian_Id
,Default_Exch
,iDiscQty
,iDecimalPoints
,MARGIN_CC_PRIV_FLAG
,RP_LMT_STRATERGY
,EM_FAMILY_ID
,EM_ACC_TYPE
,EM_EXCH_CLIENT_ID
,EM_RLTN_MNGR
,CM_CA_CLIENT_TYPE
, KYC
 )values (
 @CM_ENTITY_ID
,  @CM_NAME
,  @CM_CLIENT_TYPE
,  @CM_VERIFICATION_CODE
,  @ED_DP_AVAIL_STAT_FLG
,  @cRoundTrimFlg
,  @ED_DP_HAIRCUT_PCT
,  @CM_CONTROLLER_ID
,  @NSE_Eq_Custodian_Id
,  @NSE_Drv_Custodian_Id
,  @BSE_Eq_Custodian_Id
,  @BSE_Drv_Custodian_Id
,  @Default_Exch
,  @iDiscQty
,  @iDecimalPoints
,  @MARGIN_CC_PRIV_FLAG
,  @RP_LMT_STRATERGY
,  @EM_FAMILY_ID
,  @EM_ACC_TYPE
,  @EM_EXCH_CLIENT_ID
,  @EM_RLTN_MNGR
,  @CM_CA_CLIENT_TYPE
,  @KYC
 ) ", ref arrObje);
                            }
                        }

                    } catch (Exception ex) {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDormantClient", "TcpUpdateOWSClientMaster/TcpUpdtRemoteClientMstr Record failed:" + clsBALCommon.gobjclsFunction.StructureToString(lstArrOWSClidl[k]) + Environment.NewLine + "Error:" + ex.Message);
                    }

                }

                clsBALCommon.gobjclsFunction.UpdateHistoryTable("CLIENT_MASTER", true, 0, DateAndTime.Today.ToString());
            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDormantClient", "TcpUpdateClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        public bool ReadLDBforExistingClient(int lSearchBy, string Value) {

            DataTable dt = new DataTable();
            bool isFound = false;

            try {

                try {
                    if (lSearchBy == 1)
                        qSearchBy = "CM_ENTITY_ID";
                    else if (lSearchBy == 2)
                        qSearchBy = "CM_NAME";
                } catch (Exception ex) {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDormantClient", "lSearchBy failed:" + string.Empty + Environment.NewLine + "Error:" + ex.Message);
                }

                object[] arrObjVals = null;
                string strQuery = "Select COUNT (*) from client_master where " + qSearchBy + " = @Name ";
                string strRemoteQuery = "Select COUNT (*) from remote_client_master where " + qSearchBy + " = @Name ";
                arrObjVals = new object[] { Value };
                try {
                    dt = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("FindingArchivedClients", strQuery, ref arrObjVals);
                    if (dt != null && (dt.Rows.Count > 0) && Convert.ToInt32(dt.Rows[0][0].ToString()) > 0) {
                        isFound = true;
                    } else {
                        DataTable dtRemote = new DataTable();
                        dtRemote = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("FindingArchivedClients", strRemoteQuery, ref arrObjVals);
                        if (dtRemote != null && (dtRemote.Rows.Count > 0)) {
                            if (Convert.ToInt32(dtRemote.Rows[0][0].ToString()) > 0) {
                                isFound = true;
                            }
                        }
                    }
                } catch (Exception ex) {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDormantClient", "ReadLDBforExistingClient failed:" + string.Empty + Environment.NewLine + "Error:" + ex.Message);
                }

            } catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsDormantClient", "ReadLDBforExistingClient", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return isFound;
        }
    }
}

using System;
using System.Data;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Data access of the algo order forms.
    /// </summary>
    public class SqlDataAccessLib
    {
        /// <summary>
        /// The licence features of a participant (columns PARTICIPANT_CODE, FEATURE_TYPE, FEATURE_CODE,
        /// ACTIVATION_NAME, ACTIVATION_VALUE): for ACTIVATION_NAME "EXCH" the value lists the exchange
        /// codes the participant may trade on. Feature type 0 gives every feature. An empty DataSet when none can be read.
        /// </summary>
        public DataSet GetParticipantLicensefeature(int featureType, short participantCode)
        {
            DataSet lobjResult = new DataSet();
            try
            {
                object[] lobjParams = new object[] { participantCode };
                DataTable ldtFeatures = RaldeVia.MiraVex.clsBALCommon.gobjSqlLiteDB.ExecuteReader("GetParticipantLicensefeature",
                    "select PARTICIPANT_CODE, FEATURE_TYPE, FEATURE_CODE, ACTIVATION_NAME, ACTIVATION_VALUE from PARTICIPANT_LICENSE_FEATURE where PARTICIPANT_CODE = @PARTICIPANT_CODE",
                    ref lobjParams);
                // Feature type 0 asks for every feature.
                if (featureType != 0)
                {
                    foreach (DataRow row in ldtFeatures.Select("FEATURE_TYPE <> " + featureType))
                    {
                        ldtFeatures.Rows.Remove(row);
                    }
                }
                if (ldtFeatures.DataSet != null)
                {
                    ldtFeatures.DataSet.Tables.Remove(ldtFeatures);
                }
                lobjResult.Tables.Add(ldtFeatures);
            }
            catch (Exception)
            {
            }
            return lobjResult;
        }
    }
}

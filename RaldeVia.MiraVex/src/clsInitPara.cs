/*
 * Holds the startup settings kept in the local database and moves them between its properties and
 * two tables through the shared clsBALCommon.gobjInitDB helper. GetInitPara loads the
 * INITIALIZE_PARAM row into the properties, builds Config and records whether a row exists.
 * SetInitPara writes the properties back and chooses insert or update from that record, so it
 * should follow a load. GetWorkstationID and SetWorkstationID do the same for PASSWORD_MASTER,
 * where the choice rests on whether WorkstationID is null. Only ApplicationException is caught,
 * and it is rethrown.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public class clsInitPara
    {
        public clsInitPara()
        {
        }

        #region Local Varaiables

        private string strWorkstationID;
        private string strServer;
        private int intProxyPort;
        /// <summary>
        /// Defaults to 1, so a SetInitPara before any successful load writes display type 1.
        /// </summary>
        private int intDispType=1;
        private string strPubKey;
        private string strEncryption;
        private string strSFtp;
        private string strSingleFileFtp;
        private string strConfig;

        /// <summary>
        /// Starts true, so SetInitPara inserts unless GetInitPara has found a row; only GetInitPara
        /// changes it.
        /// </summary>
        private bool mblnIsEmptyDB = true;

        #endregion

        #region Public Properties

        public string WorkstationID
        {
            get { return strWorkstationID; }
            set { strWorkstationID = value; }
        }

        public string Server
        {
            get { return strServer; }
            set { strServer = value; }
        }

        public string PubKey
        {
            get { return strPubKey; }
            set { strPubKey = value; }
        }

        public string Encryption
        {
            get { return strEncryption; }
            set { strEncryption = value; }
        }

        public string SFtp
        {
            get { return strSFtp; }
            set { strSFtp = value; }
        }

        public string SingleFileFtp
        {
            get { return strSingleFileFtp; }
            set { strSingleFileFtp = value; }
        }

        public int ProxyPort
        {
            get { return intProxyPort; }
            set { intProxyPort = value; }
        }

        public int DispType
        {
            get { return intDispType; }
            set { intDispType = value; }
        }

        public string Config
        {
            get { return strConfig; }
            set { strConfig = value; }
        }

        #endregion

        #region Public Function

        public string GetWorkstationID()
        {
            // Cleared first, so if the query throws, the field stays empty rather than null, and a
            // later SetWorkstationID takes the update branch.
            strWorkstationID = ""; 

            object[] obj = null; 

            try
            {
                //get workstationID
                strWorkstationID = (string)clsBALCommon.gobjInitDB.ExecuteScalar("mstrGetWorkstationID",
                            "Select PWD_WORKSTATION_ID from PASSWORD_MASTER", ref obj);
                return WorkstationID;

            }
            catch (ApplicationException err)
            {
                throw err;
            }
        }

        public void SetWorkstationID(string lstrWorkstationID)
        {
            object[] obj = { lstrWorkstationID }; 

            try
            {
                // A new instance has a null ID, so calling this without GetWorkstationID first
                // inserts; the update has no WHERE clause and rewrites every row.
                if ( WorkstationID == null)      //if empty, insert
                {
                    clsBALCommon.gobjInitDB.ExecuteNonQuery("mstrInsertWorkstationID", "insert into PASSWORD_MASTER values ( @WORKSTATION_ID )", ref obj);
                }
                else //update
                {
                    clsBALCommon.gobjInitDB.ExecuteNonQuery("mstrUpdateWorkstationID", "Update PASSWORD_MASTER set PWD_WORKSTATION_ID = @WORKSTATION_ID ", ref obj);
                }
            }
            catch (ApplicationException err)
            {
                throw err;
            }
        }

        //set initialize parameter(from global setting)
        public void SetInitPara()
        {
            // The values are listed in the same order as the @ parameters in both statements
            // below.
            object[] obj = { Server, ProxyPort, DispType, PubKey, Encryption, SFtp, SingleFileFtp }; 

            try
            {
                if (mblnIsEmptyDB)   //if empty, insert
                {
                    clsBALCommon.gobjInitDB.ExecuteNonQuery("mstrInsertInitPara", "insert into  INITIALIZE_PARAM (SERVER , PORTNO , DISPLAYTYPE , PUBKEY , ENCRYPT , SFTP , SINGLEFILEFTP) VALUES ( @DsnBcast , @ProxyPort , @Disptype , @PublicKeyPath , @Encrypt , @SFTP , @SingleFTP )", ref obj);
                }
                else                  //not empty, update record
                {
                    // With no WHERE clause this rewrites every row, while GetInitPara reads only
                    // the first.
                    clsBALCommon.gobjInitDB.ExecuteNonQuery("mstrUpdateInitPara", "Update INITIALIZE_PARAM set SERVER = @DsnBcast , PORTNO = @ProxyPort , DISPLAYTYPE = @Disptype , PUBKEY = @PublicKeyPath , ENCRYPT = @Encrypt , SFTP = @SFTP , SINGLEFILEFTP = @SingleFTP ", ref obj);
                }
            }
            catch (ApplicationException err)
            {
                throw err;
            }
        }

        // Get Initial parameter values
        public bool GetInitPara()
        {
            DataTable dtbInitPara;

            object[] obj = null; 

            try
            {
                //load server details
                dtbInitPara = clsBALCommon.gobjInitDB.ExecuteReader("mstrGetInitPara", "Select * from INITIALIZE_PARAM", ref obj);
                if (dtbInitPara.Rows.Count != 0)   //read exist record
                {
                    // Only the first row is used if the table holds several.
                    DataRow drInit = dtbInitPara.Rows[0];

                    mblnIsEmptyDB = false;                          //flag that not empty db
                    // DBNull.ToString gives an empty string, so null text columns load as "".
                    Server = drInit["SERVER"].ToString();           //load server and pub key
                    PubKey = drInit["PUBKEY"].ToString();
                    // Also publishes the loaded key path to the shared global gstrPublicKeyPath.
                    clsVariables.gstrPublicKeyPath = PubKey;

                    Encryption = drInit["ENCRYPT"].ToString();      //load encrypt and ftp flags
                    SFtp = drInit["SFTP"].ToString();
                    SingleFileFtp = drInit["SINGLEFILEFTP"].ToString();
                    // Convert.ToInt32 throws InvalidCastException on DBNull, which is not the
                    // caught ApplicationException, so a null port or display type escapes this
                    // method.
                    ProxyPort = Convert.ToInt32(drInit["PORTNO"]);
                    DispType = Convert.ToInt32(drInit["DISPLAYTYPE"]);

                    // Config packs the three flags into one string, with "N" for any empty flag;
                    // for example, Encryption "Y", SFtp "" and SingleFileFtp "Y" give "YNY". It is
                    // only built here, so setting the flag properties later does not change it.
                    if (string.IsNullOrEmpty(Encryption))
                        Config = "N";
                    else
                        Config = Encryption;

                    if (string.IsNullOrEmpty(SFtp))
                        Config = Config + "N";
                    else
                        Config = Config + SFtp;

                    if (string.IsNullOrEmpty(SingleFileFtp))
                        Config = Config + "N";
                    else
                        Config = Config + SingleFileFtp;

                    return true; 
                }
                else       //no record exist
                {
                    // Leaves the properties as they were and makes the next SetInitPara insert.
                    mblnIsEmptyDB = true;       
                    return false;
                }
            }
            catch (ApplicationException err)
            {
                throw err;
            }
        }
        #endregion

    }
}

/*
 * A logon form variant that keeps the base form's placement and behaviour and changes only how the
 * login page logo is loaded.
 */
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    public class frmLogonDALTAZA : frmLogon
    {


        #region Constructor

        /// <summary>
        /// Passes the screen position straight to the base form.
        /// </summary>
        public frmLogonDALTAZA(int intLeft, int intTop) : base(intLeft, intTop) { }

        #endregion

        protected override void SetLoginPageImage()
        {
            if (clsBALCommon.gobjclsVariable.IsPublicKeyLocal)
            {
                // The logo is fetched by name from the shared resource manager for the current
                // culture and cast to an image.
                this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("TWS_LoginPage_Logo", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
            else
            {
                this.pbLogo.Image = (System.Drawing.Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("TWS_LoginPage_Logo", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            }
        }
    }
}

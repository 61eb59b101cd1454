/*
 * Reapplies the current UI settings to every form hosted by this MDI window, and prepares the
 * state that tracks TCP downloads. ChangeUISettings first reloads resources and the blotter's
 * menus. It then finds each open form of this window's type and walks its owned forms and MDI
 * children, picking a window type from each form's border style for clsUICommon.GetFormSettings.
 * Two forms recognised by name also get a refresh through shared fields. InitializeTcpDownloads
 * builds an empty tracking table and sets every download status flag to INITIALIZE.
 */
using RaldeVia.MiraVex;
using RaldeVia.MiraVex;
using System;
using System.Data;
using System.Net.Sockets;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI

{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Built by InitializeTcpDownloads with six columns added without a type, so each column
        /// holds strings.
        /// </summary>
        public System.Data.DataTable gdtTcpDownloads;



        public void ChangeUISettings()
        {
            try
            {
                InitializeResources();

                // The blotter field may not have been created yet, so its menu refresh is skipped
                // when it is null.
                if (gobjfrmBlotter != null)
                {
                    gobjfrmBlotter.SetMenuSettings();
                    
                }
           
                // The type check limits the walk to instances of this MDI window, whose owned
                // forms and MDI children are the ones being restyled.
                foreach (Form frm in Application.OpenForms)
                {
                    if (frm.GetType() == this.GetType())
                    {
                        foreach (Form frmChild in frm.OwnedForms)
                        {

                            if (frmChild != null)
                            {
                                // A foreach iteration variable is read-only and cannot be passed
                                // by ref, so it is copied into a local first.
                                Form objfrm = frmChild;

                                // These three branches cover all seven FormBorderStyle values, so
                                // each child gets exactly one GetFormSettings call: sizable styles
                                // map to MDIChild, fixed styles to Dialog, and None to
                                // ChildWindow.
                                if (objfrm.FormBorderStyle == FormBorderStyle.Sizable || objfrm.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.MDIChild);
                                }
                                else if (objfrm.FormBorderStyle == FormBorderStyle.Fixed3D || objfrm.FormBorderStyle == FormBorderStyle.FixedDialog || objfrm.FormBorderStyle == FormBorderStyle.FixedSingle || objfrm.FormBorderStyle == FormBorderStyle.FixedToolWindow)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.Dialog);
                                }
                                else if (objfrm.FormBorderStyle == FormBorderStyle.None)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.ChildWindow);
                                }

                                // The match is on the form's Name, and the refresh acts on the
                                // form held in the shared field rather than on frmChild itself.
                                if (frmChild.Name == "frmAlgoOrderBlotter")
                                {
                                    gobjfrmAlgoOrderBlotter.SetMenuSettings();

                                }
                                if (frmChild.Name == "frmPreferences")
                                {
                                    gobjfrmPreferences.InitializeUserThemeSpread();

                                }

                            }
                        }

                        // MDI children get the same border-style mapping and name checks as the
                        // owned forms above.
                        foreach (Form frmChild in frm.MdiChildren)
                        {

                            if (frmChild != null)
                            {
                                Form objfrm = frmChild;

                                if (objfrm.FormBorderStyle == FormBorderStyle.Sizable || objfrm.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.MDIChild);
                                }
                                else if (objfrm.FormBorderStyle == FormBorderStyle.Fixed3D || objfrm.FormBorderStyle == FormBorderStyle.FixedDialog || objfrm.FormBorderStyle == FormBorderStyle.FixedSingle || objfrm.FormBorderStyle == FormBorderStyle.FixedToolWindow)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.Dialog);
                                }
                                else if (objfrm.FormBorderStyle == FormBorderStyle.None)
                                {
                                    clsUICommon.GetFormSettings(ref objfrm, clsConstantsEnums.EnumFormWindowType.ChildWindow);
                                }

                                if (frmChild.Name == "frmAlgoOrderBlotter")
                                {
                                    gobjfrmAlgoOrderBlotter.SetMenuSettings();
                                }
                                if (frmChild.Name == "frmPreferences")
                                {
                                    gobjfrmPreferences.InitializeUserThemeSpread();

                                }
                            }
                        }

                    }
                }


            }
            catch (Exception ex)

            {
                // The exception is logged under the UI category and not rethrown. Any forms not
                // yet visited when it was thrown keep their old settings.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.UI, ex);
            }
        }


        private void InitializeTcpDownloads()
        {
            gdtTcpDownloads = new DataTable();
            // The column order and names here are what rows added elsewhere must match.
            gdtTcpDownloads.Columns.Add("Transcode");
            gdtTcpDownloads.Columns.Add("Exch");
            gdtTcpDownloads.Columns.Add("Seg");
            gdtTcpDownloads.Columns.Add("NoOfRec");
            gdtTcpDownloads.Columns.Add("Counter");
            gdtTcpDownloads.Columns.Add("IsDownLoadComplete");
            // With no rows added, AcceptChanges leaves an empty table that has only its schema and
            // no pending changes.
            gdtTcpDownloads.AcceptChanges();
            // The downloads that the logon waits for start from INITIALIZE; a requested one moves on from there.
            mblnEqAlgoOIDone = mblnDrvAlgoOIDone = mblnDrvOIDone = mblnEqOIDone = mblnNseEqOrdFTPDone = mblnBseEqOrdFTPDone = mblnNseDrvOrdFTPDone = mblnBseDrvOrdFTPDone =
                mblnNseCDXOrdFTPDone = mblnBseCDXOrdFTPDone = mblnMcxCmdOrdFTPDone = mblnNcdexCmdOrdFTPDone = mblnSystemMsgDone = mblnNseFileDrvOrdDone = mblnBseFileDrvOrdDone =
                mblnMcxFileCmdOrdDone = mblnNCdexFileCmdOrdDone = mblnNseFileEqOrdDone = mblnBseFileEqOrdDone = DownladStatus.INITIALIZE;

        }
    }
}

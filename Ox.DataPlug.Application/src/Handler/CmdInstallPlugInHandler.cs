/*
 * Installs the plug-ins listed in the application's OxPlugIn argument once the main window's
 * handle exists. DoInitialize subscribes to CreateMainForm only when the sender is an
 * IOxApplication. That handler then subscribes Install_HandleCreated to the form's HandleCreated
 * event. For each entry, a setup object is loaded through OxPlugInLoaderHelper, and the returned
 * DLL path and setup are passed to the main form's PlugInLoader. A failure at either step is saved
 * through the error log service and does not stop the remaining entries. DoFinalize does nothing.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.ApplicationDomain;
using DordeVel;
using Ox.DataPlug.Application.Forms;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.Handler
{
    #region Evenements

    public sealed class CmdInstallPlugInHandler : AbstractAppDomainHandler
    {
        //// Methods
        #region Method and Events Handler

        protected override void DoInitialize(Object sender)
        {
            // Si on a un sender DordeVel (AbstractApplication), ou l'application elle même, c'est l'instance de l'application courante
            if (sender is IOxApplication)
            {
                ((IOxApplication)sender).CreateMainForm += new OxApplicationHandler(CmdInstallPlugInHandler_CreateMainForm);
            }
        }

        /// <summary>
        /// If ContextApplication.MainForm is not an IOxMainForm, nothing is subscribed and no
        /// install runs. The cast to Form requires the IOxMainForm implementation to be a WinForms
        /// Form; otherwise it throws InvalidCastException.
        /// </summary>
        void CmdInstallPlugInHandler_CreateMainForm(object sender, IOxApplicationArgs args)
        {
            var mainForm = ((IOxApplication)sender).ContextApplication.MainForm as IOxMainForm;
            if (mainForm != null)
            {
                ((Form)mainForm).HandleCreated += new EventHandler(Install_HandleCreated);
            }
        }

        /// <summary>
        /// The sender is ignored, and the form and application are read from
        /// OxApplication.CurrentApplication. The subscription is never removed, so each creation of
        /// the form's handle runs the install again.
        /// </summary>
        void Install_HandleCreated(object sender, EventArgs e)
        {
            // Permet de lancer l'installation de plugIn automatiquement
            string dllPath;
            var mainForm = (IOxMainForm)OxApplication.CurrentApplication.ContextApplication.MainForm;
            IOxApplication app = OxApplication.CurrentApplication;
            if (app.ContextApplication.ContainsKey("OxPlugIn"))
            {
                string oxPlugIn = STRUtils.TrimSpe(app.ContextApplication.GetArg("OxPlugIn"), "'");
                oxPlugIn = STRUtils.TrimSpe(oxPlugIn, "\"");
                if (!STRUtils.IsNullOrWhiteSpace(oxPlugIn))
                {
                    // Example: the value A;B gives two items, processed as A and then B, each in
                    // its own iteration. RemoveEmptyEntries is passed to the split.
                    var arrplugIn = STRUtils.StringToArrayString(oxPlugIn, ";", StringSplitOptions.RemoveEmptyEntries);
                    if (CollectionUtils.IsElementArray(arrplugIn))
                    {
                        Program.SplashFormVisible();
                        foreach (var pluginItem in arrplugIn)
                        {
                            // LoadSetupPlugIn fills dllPath, which is reused below for LoadPlugIn.
                            // Both results are disposed at the end of their using blocks,
                            // including when continue leaves early.
                            using (var dataResult = OxPlugInLoaderHelper.LoadSetupPlugIn(pluginItem, out dllPath))
                            {
                                if (dataResult.IsError)
                                {
                                    // When GetServiceLog returns null, the entry is skipped with
                                    // no logging and no Debug rename.
                                    var serviceLog = _OxAppModule.OxLogErrorAppModule.GetServiceLog();
                                    if (serviceLog != null)
                                    {
                                        if (OxApplication.CurrentApplication.Debug)
                                        {
                                            Program.SetProcessName(pluginItem + " (ERROR)", false);
                                            System.Threading.Thread.Sleep(100);
                                        }
                                        serviceLog.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(dataResult.Error, false));
                                    }
                                    continue;
                                }
                                
                                var oxPlugInSetup = dataResult.ExtractData();                                
                                // The setup takes the application's Debug flag before loading. In
                                // Debug mode, a failure renames the process with an (ERROR) suffix
                                // and pauses for 100 ms.
                                oxPlugInSetup.Debug = OxApplication.CurrentApplication.Debug;
                                Program.SetProcessName(oxPlugInSetup.Title, false);

                                using (var dataResultLoading = mainForm.PlugInLoader.LoadPlugIn(dllPath, oxPlugInSetup))
                                {
                                    if (dataResultLoading.IsError)                                   
                                    {
                                        if (OxApplication.CurrentApplication.Debug)
                                        {
                                            Program.SetProcessName(oxPlugInSetup.Title + " (ERROR)", false);
                                            System.Threading.Thread.Sleep(100);
                                        }                                        
                                        _OxAppModule.OxLogErrorAppModule.GetServiceLog()?.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, new UnhandledExceptionEventArgs(dataResultLoading.Error, false));
                                    }
                                }
                                
                            }                           
                        }
                    }
                }
            }
        }

        protected override void DoFinalize(Object sender)
        {
        }
        #endregion
    }

    #endregion
}

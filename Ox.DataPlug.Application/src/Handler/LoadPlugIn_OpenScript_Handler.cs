/*
 * Connector handler for OpenScript. Its registration check counts the scheduler module as well as
 * its own module key. When registered, the check installs the scripts packaged in the OpenScript
 * DLL, temporarily subscribing to the helper's splash and activation events for that install. It
 * then sets the menu text. Load always reads true, so the Load gate in the base loader never
 * blocks it.
 */
using System;
using Ox.InternalConstants;
using Ox.DataPlug.Application.Forms;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.Utils;
using DordeVel;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugIn_OpenScript_Handler : AbstractPlugInIdentityEventsHandler
    {
        private const string cst_FriendlyName = "OpenScript";
        private const string cst_SageOneDownloadName = "SageOne";
        

        /// <summary>
        /// The language code is lower-cased and appended; if GetInstalledLanguage returned "FR",
        /// the name would be "SageOnefr".
        /// </summary>
        public override string DownloadName { get { return cst_SageOneDownloadName + Sys.OxServices.Data.DataHelper.GetInstalledLanguage().ToLower(); } }
        public override string FriendlyName { get { return cst_FriendlyName; } }
        public override Guid PluginGuid { get { return Ox.InternalConstants.DataPlug.ModulesInfos.OpenScriptPlugin; } }
        public override string ConnectorModuleName { get { return @"[TALEND]"; } }
        public override string AssemblyFileName { get { return "Ox.OpenScriptConnector.dll"; } }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorOpenScript; }
        }

        /// <summary>
        /// The getter ignores the stored value, so setting Load to false (as the quick-connect
        /// setup does) has no effect on reads.
        /// </summary>
        public override bool Load
        {
            get { return true; }
            set { base.Load = value; }
        }

        public override void MainFormCreated(IOxMainForm mainForm)
        {
            mainForm.OpenScriptToolStripMenuItem.Tag = ConnectorTag;
            mainForm.OpenScriptToolStripMenuItem.Visible = false;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.OpenScriptToolStripMenuItem, new Guid("ec616490-5d0a-11e5-a837-0800200c9a66"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.OpenScriptToolStripMenuItem, true);
        }

        /// <summary>
        /// Installing scripts and setting the menu text happen on every call, and the base load
        /// paths call this method on each load attempt.
        /// </summary>
        public override bool IsRegistry(IWSIdentity identity)
        {
            var res = Helper.InnerServicesHelper.Modules != null &&
                   (Helper.InnerServicesHelper.Modules.Contains(ConnectorModuleName) || Helper.InnerServicesHelper.Modules.Contains("[SCHEDULER]"));

            if (res)
            {
                var frmMain = (IOxMainForm)OxApplication.CurrentApplication.ContextApplication.MainForm;

                var pluginFile = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory + FriendlyName, AssemblyFileName);
                if (FilesUtils.Exists(pluginFile))
                {
                    // Kept in a variable so the same delegate instance can be unsubscribed; a
                    // second lambda would not match.
                    Action activateConnector = () => Helper.ConnectorManager.ActivateConnector(this);
                    Helper.InnerServicesHelper.SplashFormOpenScriptEvent += InnerServicesHelper_SplashFormOpenScriptEvent;  
                    Helper.InnerServicesHelper.ActivateControleurEvent += activateConnector;
                    // Handlers are attached only for the duration of this install, so they cannot
                    // fire for other callers afterwards.
                    Helper.InnerServicesHelper.InstallScript(pluginFile);

                    Helper.InnerServicesHelper.SplashFormOpenScriptEvent -= InnerServicesHelper_SplashFormOpenScriptEvent;
                    Helper.InnerServicesHelper.ActivateControleurEvent -= activateConnector;
                }

                //initialisation du texte du menu apres les insertions des scripts personalisées
                if (Helper.InnerServicesHelper.ModulesService != null)                
                    frmMain.OpenScriptToolStripMenuItem.Text = Helper.InnerServicesHelper.ModulesService.MenuConfigConnectorByOpenScript();
                else
                    frmMain.OpenScriptToolStripMenuItem.Text = InternalConstants.Resources.SR.ExcelScheduled;                
            }

            return res;
        }

        /// <summary>
        /// Shows the splash with a loading message only when ConnectorMsg is non-empty, then
        /// installs the zip's scripts into the current account's OpenScript settings directory and
        /// returns that result.
        /// </summary>
        private Sys.OxServices.Contracts.IDataResult<bool> InnerServicesHelper_SplashFormOpenScriptEvent(Helper.InnerServicesHelper.SplashFormOpenScriptVisibleEventArgs splashFormOpenScriptVisibleEventArgs)
        {
            if (!STRUtils.IsNullOrEmpty(splashFormOpenScriptVisibleEventArgs.ConnectorMsg))
            {
                Program.SplashFormVisible();
                Program.SetProcessName(String.Format("{0} {1}...", Resources.SR.Loading, splashFormOpenScriptVisibleEventArgs.ConnectorMsg), false);
            }
            return Valnetia.Framework.Script.Helper.ScriptHelper.InstallScripts(splashFormOpenScriptVisibleEventArgs.ZipFilePath, WinCRUDServices.Helpers.Misc.OpenScriptSettingsDirectory(Helper.InnerServicesHelper.Identity.AccountId), Helper.InnerServicesHelper.Identity.AccountId);
        }
    }
}

/*
 * Connector handler for the EBP plugin. It points the base loader at an EBP folder and DLL,
 * enables the version check through DownloadName, prepares its menu item, and allows loading in
 * the quick-connect form.
 */
using System;
using Ox.InternalConstants;
using Ox.DataPlug.Application.Forms;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugInEBP_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Constructor
             
        #endregion

        #region Overrides of AbstractPlugInIdentityEventsHandler

        /// <summary>
        /// Serves as folder name, setup Title and DownloadName, so the version check in the base
        /// load paths runs for this plugin.
        /// </summary>
        private const string cst_FriendlyName = "EBP";
        public override string FriendlyName { get { return cst_FriendlyName; } }
        public override Guid PluginGuid { get { return Ox.InternalConstants.DataPlug.ModulesInfos.EBPPlugin; } }
        public override string ConnectorModuleName { get { return @"[FR-EBP-OL-PME]"; } }
        public override string AssemblyFileName { get { return "Ox.EBPConnector.dll"; } }

        #endregion

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorEBPGCOpenLine; }
        }

        public override string DownloadName
        {
            get { return cst_FriendlyName; }
        }

        /// <summary>
        /// The item starts hidden and carries ConnectorTag, "[FR-EBP-OL-PME]EBP", plus a command id
        /// registered as an additional plugin menu.
        /// </summary>
        public override void MainFormCreated(IOxMainForm mainForm)
        {
            mainForm.EBPToolStripMenuItem.Visible = false;
            mainForm.EBPToolStripMenuItem.Tag = ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.EBPToolStripMenuItem, new Guid("{CE6EDCA5-4821-4205-A103-6C24A1338137}"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.EBPToolStripMenuItem, true);
        }


        public override bool PlugInAllowedInMainQuickConnect
        {
            get { return true; }
        }
    }
}

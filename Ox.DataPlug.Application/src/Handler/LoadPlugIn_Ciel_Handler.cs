/*
 * Connector handler for the Ciel plugin. It points the base loader at the SageFR\Ciel folder,
 * enables the version check through DownloadName, prepares its menu item, and allows loading in
 * the quick-connect form.
 */
using System;
using Ox.InternalConstants;
using Ox.DataPlug.Application.Forms;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugIn_Ciel_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Constructor

        #endregion

        #region Overrides of AbstractPlugInIdentityEventsHandler

        /// <summary>
        /// Folder path is nested: &lt;BaseDirectory&gt;SageFR\Ciel\Ox.CielConnector.dll.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\Ciel";
        public override string FriendlyName { get { return cst_FriendlyName; } }
        public override Guid PluginGuid { get { return Ox.InternalConstants.DataPlug.ModulesInfos.CielPlugin; } }
        public override string ConnectorModuleName { get { return @"[FR-CIEL-GC]"; } }
        public override string AssemblyFileName { get { return "Ox.CielConnector.dll"; } }

        #endregion

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSage50cCliel; }
        }

        public override string DownloadName
        {
            // A non-empty DownloadName makes the base load paths verify the DLL version before
            // loading.
            get { return cst_FriendlyName; }
        }

        /// <summary>
        /// The item starts hidden and carries ConnectorTag, "[FR-CIEL-GC]SageFR\Ciel", plus a
        /// command id registered as an additional plugin menu.
        /// </summary>
        public override void MainFormCreated(IOxMainForm mainForm)
        {
            mainForm.CielToolStripMenuItem.Visible = false;
            mainForm.CielToolStripMenuItem.Tag = ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.CielToolStripMenuItem, new Guid("{A2C5EE2A-066D-4988-B6F8-E1871D8EBC0A}"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.CielToolStripMenuItem, true);
        }


        public override bool PlugInAllowedInMainQuickConnect
        {
            get { return true; }
        }
    }
}

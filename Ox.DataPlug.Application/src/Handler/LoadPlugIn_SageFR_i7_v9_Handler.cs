/*
 * Describes one connector plug-in through AbstractPlugInIdentityEventsHandler overrides: a
 * constant friendly name, a ModulesInfos plugin GUID, and the module and assembly names. A menu
 * item is set up when the main form is created. Load becomes false whenever an installation check
 * fails.
 */
using System;

using Ox.InternalConstants.DataPlug;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugIn_SageFR_i7_v9_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        /// <summary>
        /// In this verbatim literal, the backslashes are literal characters separating three
        /// segments.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\i7\v9";

        #endregion

        #region Methods

        /// <summary>
        /// Hides the menu item, tags it with ConnectorTag, and gives it a fixed command GUID in
        /// ToolStripPlugin flagged as an additional menu. The item stays hidden when this method
        /// ends.
        /// </summary>
        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.Sagei7GestionCommercialev9ToolStripMenuItem.Visible = false;
            mainForm.Sagei7GestionCommercialev9ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.Sagei7GestionCommercialev9ToolStripMenuItem, new Guid("D51BCBC8-EF31-47D1-B85B-A42E0858312A"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.Sagei7GestionCommercialev9ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName
        {
            get { return cst_FriendlyName; }
        }

        public override Guid PluginGuid
        {
            get { return ModulesInfos.SageFRBOPlugin_i7_v9; }
        }

        public override string ConnectorModuleName { get { return "[FR-SAGE-I7]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageFRConnector.9.0.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageGC100i7v9; }
        }

        public override string DownloadName
        {
            get { return null; }
        }

        public override bool Load
        {
            get
            {
                // Load is false while the InnerServicesHelperQuickConnect installation check
                // fails, whatever was assigned. Otherwise it returns the stored base value. The
                // setter skips the check and only stores.
                if (!Ox.DataPlug.Application.Helper.InnerServicesHelperQuickConnect.SageOM100IsInstalled(this))
                {
                    return false;
                }
                return base.Load;
            }
            set { base.Load = value; }
        }

        public override bool PlugInAllowedInMainQuickConnect
        {
            get
            {
                return true;
            }
        }

        #endregion
    }
}

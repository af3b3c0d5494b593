/*
 * Describes one connector plug-in by overriding AbstractPlugInIdentityEventsHandler. It supplies
 * fixed identity values: the friendly name, a plugin GUID from ModulesInfos, the module name and
 * the assembly file name. It also wires a menu item when the main form is created, and its Load
 * property is gated on an installation check.
 */
using System;

using Ox.InternalConstants.DataPlug;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

namespace Ox.DataPlug.Application.Handler
{    
    internal sealed class LoadPlugInSageFR_100_c_v3_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        /// <summary>
        /// This is a verbatim string, so each backslash is a literal character. The value is three
        /// segments joined by backslashes.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\100c\v3";

        #endregion

        #region Methods

        /// <summary>
        /// Hides this connector's menu item, tags it with ConnectorTag, and registers it in
        /// ToolStripPlugin under a fixed command GUID flagged as an additional menu. This method
        /// leaves the item hidden.
        /// </summary>
        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem.Visible = false;
            mainForm.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem, new Guid("7FAC8A5F-B722-43EA-8402-05E44D9C4F26"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.Sage100GestionCommerciale_100_c_v3_ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName
        {
            get { return cst_FriendlyName; }
        }

        public override Guid PluginGuid
        {
            get { return ModulesInfos.SageFRBOPlugin_100c_v3; }
        }

        public override string ConnectorModuleName { get { return "[FR-SAGE-I7]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageFRConnector.100c.v3.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageGC100cv3; }
        }

        public override string DownloadName
        {
            get { return null; }
        }

        public override bool Load
        {
            get
            {
                // Reading Load returns false whenever the InnerServicesHelperQuickConnect
                // installation check fails, whatever value was assigned. The setter only writes to
                // base.Load, so assigning true does not make the getter return true by itself.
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

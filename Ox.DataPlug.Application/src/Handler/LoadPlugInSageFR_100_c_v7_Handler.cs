/*
 * Describes one connector plug-in by overriding AbstractPlugInIdentityEventsHandler with fixed
 * identity data: the friendly name, a ModulesInfos plugin GUID, and the module and assembly names.
 * It also adds a hidden main-form menu item, and Load depends on an installation check.
 */
using System;

using Ox.InternalConstants.DataPlug;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugInSageFR_100_c_v7_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        /// <summary>
        /// This is a verbatim literal, so the two backslashes stay as written between the three
        /// segments.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\100c\v7";

        #endregion

        #region Methods

        /// <summary>
        /// Hides the item, tags it with ConnectorTag and registers it in ToolStripPlugin under a
        /// constant command GUID as an additional menu. The item remains hidden after this method
        /// returns.
        /// </summary>
        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem.Visible = false;
            mainForm.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem, new Guid("D899032C-D17E-470D-AFEE-6037D62FDEB6"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.Sage100GestionCommerciale_100_c_v7_ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName
        {
            get { return cst_FriendlyName; }
        }

        public override Guid PluginGuid
        {
            get { return ModulesInfos.SageFRBOPlugin_100c_v7; }
        }

        public override string ConnectorModuleName { get { return "[FR-SAGE-I7]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageFRConnector.100c.v7.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageGC100cv7; }
        }

        public override string DownloadName
        {
            get { return null; }
        }

        public override bool Load
        {
            get
            {
                // Load reads false while the InnerServicesHelperQuickConnect installation check
                // fails, even after true has been assigned. When the check passes, the value comes
                // from base.Load, which is also where the setter writes.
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

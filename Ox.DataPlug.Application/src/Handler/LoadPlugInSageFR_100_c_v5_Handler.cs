/*
 * Describes one connector plug-in as an AbstractPlugInIdentityEventsHandler. It provides a
 * constant friendly name, a ModulesInfos plugin GUID, the module name and the assembly file name,
 * and sets up a main-form menu item. Load is overridden so that an installation check must pass
 * before the base value counts.
 */
using System;

using Ox.InternalConstants.DataPlug;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugInSageFR_100_c_v5_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Private Fields

        /// <summary>
        /// In this verbatim literal, the backslashes are kept as typed, giving three segments
        /// separated by single backslashes.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\100c\v5";

        #endregion

        #region Methods

        /// <summary>
        /// The menu item is hidden, tagged with ConnectorTag and registered in ToolStripPlugin with
        /// a constant command GUID as an additional menu. Nothing here makes it visible again.
        /// </summary>
        public override void MainFormCreated(Forms.IOxMainForm mainForm)
        {
            mainForm.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem.Visible = false;
            mainForm.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem.Tag = this.ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem, new Guid("73BF2DE9-CD84-4A05-A4D9-62CF2C65587E"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.Sage100GestionCommerciale_100_c_v5_ToolStripMenuItem, true);
        }

        #endregion

        #region AbstractPlugInIdentityEventsHandler Members

        public override string FriendlyName
        {
            get { return cst_FriendlyName; }
        }

        public override Guid PluginGuid
        {
            get { return ModulesInfos.SageFRBOPlugin_100c_v5; }
        }

        public override string ConnectorModuleName { get { return "[FR-SAGE-I7]"; } }

        public override string AssemblyFileName
        {
            get { return @"Ox.SageFRConnector.100c.v5.dll"; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageGC100cv5; }
        }

        public override string DownloadName
        {
            get { return null; }
        }

        public override bool Load
        {
            get
            {
                // If the InnerServicesHelperQuickConnect installation check fails, Load reads
                // false no matter what was stored. Otherwise it reads the stored base value. The
                // setter stores the value without running the check.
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

/*
 * Connector handler for the Sage 100c v8 plugin. It supplies folder, DLL and module key to the
 * base loader, skips the DLL version check, and makes loading depend on a local Sage installation
 * as well as the stored Load flag. It also prepares the corresponding menu item and allows loading
 * in the quick-connect form.
 */
using System;
using Ox.InternalConstants;
using Ox.DataPlug.Application.Forms;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.Handler
{
    internal sealed class LoadPlugInSageFR_100_c_v8_Handler : AbstractPlugInIdentityEventsHandler
    {
        #region Constructor

        #endregion

        #region Overrides of AbstractPlugInIdentityEventsHandler

        /// <summary>
        /// The backslashes make the base loader look in nested folders,
        /// &lt;BaseDirectory&gt;SageFR\100c\v8\Ox.SageFRConnector.100c.v8.dll.
        /// </summary>
        private const string cst_FriendlyName = @"SageFR\100c\v8";
        public override string FriendlyName { get { return cst_FriendlyName; } }
        public override Guid PluginGuid { get { return Ox.InternalConstants.DataPlug.ModulesInfos.SageFRBOPlugin_100c_v8; } }
        public override string ConnectorModuleName { get { return @"[FR-SAGE-I7]"; } }
        public override string AssemblyFileName { get { return "Ox.SageFRConnector.100c.v8.dll"; } }

        #endregion

        /// <summary>
        /// C'est un plugin shadow, on peut charger tous seul dans le mainFormQuickConnect
        ///    si on sait que il est integre dans la version facture (FullPlugIn.exe) et sans demande 
        ///        de telechargement au demarrage
        /// </summary>
        public override bool PlugInAllowedInMainQuickConnect
        {
            get { return true; }
        }

        public override string SRName
        {
            get { return Ox.InternalConstants.Resources.SR.ConnectorSageGC100cv8; }
        }

        public override string DownloadName
        {
            // A null DownloadName makes the base paths skip the PlugInVersionIsOK check.
            get { return null; }
        }

        /// <summary>
        /// Load reads false whenever SageOM100IsInstalled reports no installation, whatever value
        /// was stored; the setter always stores the value, so it takes effect once the check
        /// passes.
        /// </summary>
        public override bool Load
        {
            get
            {
                if (!Helper.InnerServicesHelperQuickConnect.SageOM100IsInstalled(this))
                    return false;

                return base.Load;
            }
            set
            {
                base.Load = value;
            }
        }

        /// <summary>
        /// The item starts hidden, is tagged with ConnectorTag and gets a fixed command id as an
        /// additional plugin menu.
        /// </summary>
        public override void MainFormCreated(IOxMainForm mainForm)
        {
            mainForm.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem.Visible = false;
            mainForm.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem.Tag = ConnectorTag;
            mainForm.ToolStripPlugin.SetCommandId(mainForm.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem, new Guid("{2ED7C5C7-D9CC-4D8E-9E8F-C973763EA05C}"));
            mainForm.ToolStripPlugin.SetIsAddtionnalMenu(mainForm.Sage100GestionCommerciale_100_c_v8_ToolStripMenuItem, true);
        }
    }
}

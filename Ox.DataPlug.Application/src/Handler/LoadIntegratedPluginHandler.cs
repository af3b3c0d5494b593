/*
 * Represents a connector built into the application, with no DLL to load. Its name, Guid and file
 * are empty, Loaded simply mirrors Load, and UnLoadPlugIn returns immediately for this type.
 */
using Ox.DataPlug.Application.Forms;
using System;
using Ox.InternalConstants.Resources;

namespace Ox.DataPlug.Application.Handler
{
    /// <summary>
    /// C'est un plugin integre dans la facture, il n y pas de dll a charger
    /// </summary>
    internal class LoadIntegratedPluginHandler : AbstractPlugInIdentityEventsHandler
    {
        /// <summary>
        /// Only the module key and display name vary between integrated connectors.
        /// </summary>
        public LoadIntegratedPluginHandler(string connectorModuleName, string SRName)
        {
            _SRName = SRName;
            _connectorModuleName = connectorModuleName;
        }

        /// <summary>
        /// With no load step, the Load gate alone decides whether the connector counts as loaded.
        /// </summary>
        public override bool Loaded { get { return Load; } }
        public override bool Initialized { get { return true; } }
        /// <summary>
        /// With an empty FriendlyName, ConnectorTag equals the module name.
        /// </summary>
        public override string FriendlyName { get { return String.Empty; } }
        public override Guid PluginGuid { get { return Guid.Empty; } }
        public override string ConnectorModuleName { get { return _connectorModuleName; } }
        public override string AssemblyFileName { get { return String.Empty; } }

        private string _connectorModuleName;
        private string _SRName;
        public override string SRName { get { return _SRName; } }

        public override void MainFormCreated(IOxMainForm mainForm)
        {
        }
    }
}

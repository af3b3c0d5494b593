using System;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.OxComponentModel.SysServices
{
    /// <summary>
    /// Service pour permettre l'ajout de service via des plugins
    /// </summary>
    public interface IPluginsHostAddingService
    {
        /// <summary>
        /// Ajout un service à l'hote, si un service a déjà le même nom, il est Dispose et écrasé.
        /// </summary>
        /// <param name="name">Nom du service à ajouter</param>
        /// <param name="serviceCrud">Service à ajouter</param>
        void Add(String name, IPluginService serviceCrud);
    }
}

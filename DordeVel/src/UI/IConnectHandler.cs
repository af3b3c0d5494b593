using Ox.Sys.OxComponentModel;

namespace DordeVel.UI
{
    /// <summary>
    /// Links a component to a message proxy; Tag is meant for use only when UsedTagComponent is
    /// true.
    /// </summary>
    public interface IConnectHandler
    {
        /// <summary>
        /// Retourne/modifie le handler de connexion implémentant <see cref="Ox.Sys.OxComponentModel.IOxProxyDispatchMessage"/>
        /// </summary>
        IOxProxyDispatchMessage Proxy { get; set; }
        
        // Retourne/modifie le nom logique du composant
        string Id { get; set; }

        // Retourne/modifie les informations spécifiques du composant.
        object Tag { get; set; }

        // Retourne/modifie si l'utilisateur a le droit d'utiliser la propriété tag
        bool UsedTagComponent { get; set; }
    }
}

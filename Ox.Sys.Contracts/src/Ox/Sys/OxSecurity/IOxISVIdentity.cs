namespace Ox.Sys.OxSecurity {
    /// <summary>
    /// Interface IOxISVIdentity.
    /// </summary>
    public interface IOxISVIdentity {
        /// <summary>
        /// Obtient l'identifiant d'une application.
        /// </summary>
        /// <value>
        /// L'identifiant de l'application.
        /// </value>
        string APPID { get; }
    }
}

namespace Ox.Sys.OxSecurity {
    /// <summary>
    /// Interface IWSIdentityApp
    /// </summary>
    public interface IWSIdentityApp  {
        /// <summary>
        /// Obtient l'identifiant d'une application.
        /// </summary>
        /// <value>
        /// L'identifiant de l'application.
        /// </value>
        string AppId { get; set; }
    }

}

namespace Ox.Sys.OxSecurity {
    /// <summary>
    /// Interface IOxAppIdProvider.
    /// </summary>
    public interface IOxAppIdProvider {
        /// <summary>
        /// Obtient l'identifiant U de l'application.
        /// </summary>
        string GetUAppID();

        /// <summary>
        /// Obtient l'identifiant de l'application.
        /// </summary>
        string GetAppID();
    }
}

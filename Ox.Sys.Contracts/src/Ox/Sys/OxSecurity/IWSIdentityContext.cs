namespace Ox.Sys.OxSecurity
{
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Interface IWSIdentityContext.
    /// </summary>
    internal interface IWSIdentityContext : IWSIdentity {
        /// <summary>
        /// Obtient ou modifie le contexte.
        /// </summary>
        IWSDataContext Context { get; set; }
    }
}

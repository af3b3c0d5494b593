namespace Ox.Sys.OxSecurity
{
    /// <summary>
    /// <see cref="IOxWSIdentityEvents.IdentityChanged"/>
    /// </summary>
    public interface IOxIdentityChangedArgs {

        /// <summary>
        /// Obtient l'ancienne identité.
        /// </summary>
        IWSIdentity OldIdentity { get; }

        /// <summary>
        /// Obtient la nouvelle identité.
        /// </summary>
        IWSIdentity NewIdentity { get; }
    }

}

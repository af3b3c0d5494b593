namespace Ox.Sys.OxSecurity
{
    /// <summary>
    /// Interface IWSDataContextExtended.
    /// </summary>
    public interface IWSDataContextExtended
        : IWSDataContext {
        /// <summary>
        /// Obtient <see cref="IWSIdentityContextCache"/>
        /// </summary>
        IWSIdentityContextCache WSIdentityContextCache { get; }
    }
}

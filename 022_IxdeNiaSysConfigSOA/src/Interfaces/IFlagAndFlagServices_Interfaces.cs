namespace IxdeNia.Sys.Config.SOA.Interfaces
{
    public interface IFlagService
    {
        /// <summary>
        /// Retourne le flag
        /// </summary>
        string Flag { get; }
        /// <summary>
        /// Retourne le nom du service
        /// </summary>
        string NameService { get; }
    }

    /// <summary>
    /// Exposes one flag collection for each TypeFlagService level.
    /// </summary>
    public interface IFlagsServices
    {
        IEntFlagServiceCollection EntrepriseFlags { get; }
        IAppFlagServiceCollection ApplicationFlags { get; }
        IClientFlagServiceCollection ClientFlags { get; }
        ISocleFlagServiceCollection SocleFlags { get; }
    }
}

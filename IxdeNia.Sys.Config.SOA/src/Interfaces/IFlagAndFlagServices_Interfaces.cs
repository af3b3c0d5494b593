using IxdeNia.Sys.Utils.Classes.Configuration;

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
    /// Flag du niveau Socle
    /// </summary>
    public interface ISocleFlagService : IFlagService { }
    /// <summary>
    /// Flag du niveau Entreprise
    /// </summary>
    public interface IEntrepriseFlagService : IFlagService { }
    /// <summary>
    /// Flag du niveau Application
    /// </summary>
    public interface IApplicationFlagService : IFlagService { }
    /// <summary>
    /// Flag du niveau Client
    /// </summary>
    public interface IClientFlagService : IFlagService { }

    /// <summary>
    /// Collection de flags, indexée par le flag
    /// </summary>
    public interface IFlagServiceCollection<T> : IITCConfigurationElementCollection<T> where T : IFlagService { }

    public interface ISocleFlagServiceCollection : IITCConfigurationElementCollection<ISocleFlagService> { }
    public interface IEntFlagServiceCollection : IITCConfigurationElementCollection<IEntrepriseFlagService> { }
    public interface IAppFlagServiceCollection : IITCConfigurationElementCollection<IApplicationFlagService> { }
    public interface IClientFlagServiceCollection : IITCConfigurationElementCollection<IClientFlagService> { }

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

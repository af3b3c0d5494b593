namespace Ox.Sys.OxComponentModel.SysServices
{
    using System;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;

    /// <summary>
    /// Interface IOxRemoteRegistrationService.
    /// </summary>
    [OxInternalSystemService]
    public interface IOxRemoteRegistrationService : IOxSysService {
        /// <summary>
        /// Indique si un service de ce type est enregistré.
        /// </summary>
        bool Contains(Type typeofService);
        /// <summary>
        /// Indique si le service est enregistré.
        /// </summary>
        bool Contains(object componentService);
        /// <summary>
        /// Procedure Registry.
        /// </summary>
        void Registry(object service, IOxIdentityAppDomain identityAppDomain);
        /// <summary>
        /// Procedure UnRegistry.
        /// </summary>
        void UnRegistry(object service, IOxIdentityAppDomain identityAppDomain);
    }

    /// <summary>
    /// Interface _IOxRemoteRegistrationService.
    /// </summary>
    [OxInternalSystemService]
    internal interface _IOxRemoteRegistrationService : IOxSysService {
        /// <summary>
        /// Procedure RegistryProxyServiceType.
        /// </summary>
        void RegistryProxyServiceType(IOxProxyServiceType proxyService);
        /// <summary>
        /// Procedure UnRegistryProxyServiceType.
        /// </summary>
        void UnRegistryProxyServiceType(IOxProxyServiceType proxyService);
        /// <summary>
        /// Contains
        /// </summary>
        bool Contains(IOxProxyServiceType proxyService);
    }

}

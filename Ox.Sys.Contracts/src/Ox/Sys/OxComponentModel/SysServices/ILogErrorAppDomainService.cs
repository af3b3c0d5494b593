namespace Ox.Sys.OxComponentModel.SysServices {
    using System;
    using Ox.Sys.OxSecurity;

    /// <summary>
    /// Interface LogErrorAppDomainService
    /// </summary>
    public interface ILogErrorAppDomainService {
        /// <summary>
        /// Procedure Save.
        /// </summary>
        void Save(IOxIdentityAppDomain identity, IOxAppDomainErrorArgs args);

        /// <summary>
        /// Procedure Save.
        /// </summary>
        void Save(IOxIdentityAppDomain identity, UnhandledExceptionEventArgs e);

        /// <summary>
        /// Save
        /// </summary>
        void Save(IOxIdentityAppDomain identity, string log);
    }

}

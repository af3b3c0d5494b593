namespace Ox.Sys.OxSecurity {
    using System;
    using Ox.Sys.OxComponentModel;
    using Ox.Sys.OxServices.Contracts;
    using IxdeNia.Sys.Interfaces;

    /// <summary>
    /// Interface IWSIdentityCrossDomain
    /// </summary>
    public interface IWSIdentityCrossDomain : IWSIdentity, IITCMarshalByRefObject{
        /// <summary>
        /// Obtient Un domaine cross domaine ( appartient à un autre AppDomain)
        /// </summary>
        bool IsCrossDomain { get; }
    }

}

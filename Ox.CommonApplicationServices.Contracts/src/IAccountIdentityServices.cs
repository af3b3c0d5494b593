/*
 * Declares the web-service contract through which a caller, identified by an IWSIdentity, reads
 * its account properties wrapped in an IDataResult.
 */
using Ox.InternalConstants.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Registered with code 0, with AllAccess and Public both set to true.
    /// </summary>
    [OxWSInfos(0, Name = "AccountIdentityServices", AllAccess = true, Public = true)]
    public interface IAccountIdentityServices : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        /// <summary>
        /// Tagged BLOCKED_ACCESS, and the caller identity is its only argument.
        /// </summary>
        [OxWSMethodInfos(200020, PelraVosSRC.BLOCKED_ACCESS, Name = "AccountPropertiesGet", AllAccess = true)]
        IDataResult<IAccountIdentityProperties> AccountPropertiesGet(IWSIdentity identity);

        #endregion 
    }
}

/*
 * Declares the campaign tracking web-service contract with two reads, one for a single campaign
 * and one for the full list. Each read takes the caller's IWSIdentity and returns an IDataResult.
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
    #region ICampaignTrackingApplicationService

    /// <summary>
    /// Registered with code 59 and no AllAccess flag, and both methods are tagged BLOCKED_ACCESS.
    /// </summary>
    [OxWSInfos(59, Name = "CampaignTrackingServices")]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "CampaignTrackingServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "CampaignTrackingServices")]
    public interface ICampaignTrackingApplicationService : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        /// <summary>
        /// The lookup takes a whole ICampaignTrackingEntity rather than an id entity.
        /// </summary>
        [OxWSMethodInfos(54010, PelraVosSRC.BLOCKED_ACCESS, Name = "CampaignTrackingGet")]
        IDataResult<ICampaignTrackingEntity> CampaignTrackingGet(IWSIdentity identity, ICampaignTrackingEntity campaignEntity);

        [OxWSMethodInfos(54020, PelraVosSRC.BLOCKED_ACCESS, Name = "CampaignTrackingGetList")]
        IDataResult<ICampaignTrackingListEntity> CampaignTrackingGetList(IWSIdentity identity);

        #endregion 
    }

    #endregion
}

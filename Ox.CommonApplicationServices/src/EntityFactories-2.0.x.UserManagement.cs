/*
 * Provides the campaign-tracking factory of EntityFactories, which returns a new single or list
 * tracking entity on each call. Its one instance is held by _CampaignTrackingFactory.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {
        private sealed class InnerCampaignTrackingFactory : AbstractEntityFactory<CampaignTrackingEntity>, ICampaignTrackingFactory
        {
            public ICampaignTrackingEntity NewCampaignTrackingEntity()
            {
                return new CampaignTrackingEntity();
            }

            public ICampaignTrackingListEntity NewCampaignTrackingListEntity()
            {
                return new CampaignTrackingListEntity();
            }
        }
    }
}

/*
 * Supplies the validator for campaign tracking list entities. init builds the handler list once
 * into a static field, and ValidateHandlers returns that list.
 */
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    sealed class CampaignTrackingListValidator : AbstractServiceValidatorBase<ICampaignTrackingListEntity>
    {
        #region ValidateHandler and handlers
        private static EntityValidateHandlers<ICampaignTrackingListEntity> init()
        {
            EntityValidateHandlers<ICampaignTrackingListEntity> handlers = new EntityValidateHandlers<ICampaignTrackingListEntity>();

            // The list is returned with nothing added, so no entity-specific rule is registered
            // for this type.
            return handlers;
        }

        protected override EntityValidateHandlers<ICampaignTrackingListEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        static readonly EntityValidateHandlers<ICampaignTrackingListEntity> handlers = init();

        #endregion ValidateHandler and handlers
    }
}

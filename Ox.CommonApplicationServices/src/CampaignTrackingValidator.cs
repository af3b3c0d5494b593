/*
 * Validates campaign tracking entities with handlers that init adds in order: a name length check,
 * then the shared ValnetiaEntityValidator identifier check. Each handler gets the entity and a
 * ResultService, and appends a message and sets StatusCode.Failed when its rule is broken. The
 * list lives in a static readonly field returned by ValidateHandlers.
 */
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    sealed class CampaignTrackingValidator : AbstractServiceValidatorBase<ICampaignTrackingEntity>
    {
        #region ValidateHandler and handlers


        //  max length of campaign  name ...                                       
        const int cst_CampaignTrackingNameLength = 100;


        private static EntityValidateHandlers<ICampaignTrackingEntity> init()
        {
            EntityValidateHandlers<ICampaignTrackingEntity> handlers = new EntityValidateHandlers<ICampaignTrackingEntity>();

            // Check  name length.
            handlers.Add(ValidateName);
            // Check ID.
            handlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);

            return handlers;
        }

        /// <summary>
        /// Validate CampaignTracking.Name
        /// </summary>
        /// <param name="CampaignTracking"></param>
        /// <param name="result"></param>

        static void ValidateName(ICampaignTrackingEntity CampaignTracking, ResultService result)
        {
            // A null name passes. Only a name longer than 100 characters fails, so 100 characters
            // are accepted and 101 are reported with the name and the limit in the message.
            if (CampaignTracking.Name != null && CampaignTracking.Name.Length > cst_CampaignTrackingNameLength)
            {
                result.AppendLine(
                    SR.CampaignNameTooLong.Format(
                    CampaignTracking.Name,
                    cst_CampaignTrackingNameLength
                    ));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Built once when the type is initialized and shared by every validator instance, so the
        /// handlers must not keep per-call state.
        /// </summary>
        static readonly EntityValidateHandlers<ICampaignTrackingEntity> handlers = init();


        protected override EntityValidateHandlers<ICampaignTrackingEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion ValidateHandler and handlers
    }
}

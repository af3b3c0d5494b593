/*
 * Validates discount rule identifier entities with two handlers added in order: a conditional name
 * check, then the shared ValnetiaEntityValidator identifier check. The list is built once into a
 * static readonly field that ValidateHandlers returns.
 */
namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Utils;
	using Ox.CommonApplicationServices.Resources;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity.Helpers;
    using Ox.CommonApplicationServices.Contracts;

	/// <summary>
	/// Validate IDiscountRuleIdEntity entity
	/// </summary>
    public sealed class DiscountRuleIdValidator : AbstractServiceValidatorBase<IDiscountRuleIdEntity>
    {
        #region ValidateHandler and handlers

        private static EntityValidateHandlers<IDiscountRuleIdEntity> init()
        {
            EntityValidateHandlers<IDiscountRuleIdEntity> handlers = new EntityValidateHandlers<IDiscountRuleIdEntity>();

            handlers.Add(ValidateDiscountRuleName);
            handlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);

            return handlers;
        }

        private static void ValidateDiscountRuleName(
            IDiscountRuleIdEntity discountRuleIdEntity,
            ResultService result
            )
        {
			// The name check is delegated only when OxId is null or 0. An entity with OxId 12
			// skips it entirely and is examined only by the identifier handler.
			if ( discountRuleIdEntity.OxId == null || discountRuleIdEntity.OxId == 0)
				InnerDiscountRuleValidator.ValidateDiscountRuleName( discountRuleIdEntity, result );
			}

        static readonly EntityValidateHandlers<IDiscountRuleIdEntity> handlers = init();

        protected override EntityValidateHandlers<IDiscountRuleIdEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion ValidateHandler and handlers
    }
}

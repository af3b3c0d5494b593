/*
 * Validates quotation entities with a shared static handler set that holds only the generic
 * Valnetia id check, closed over the quotation entity contract. The set is built once in the
 * static initializer and read by the base class through ValidateHandlers.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Attention new rule :<br/>
	/// Don't return false but set IsError to true
	/// </summary>
    internal sealed class QuotationValidator : AbstractServiceValidatorBase<IQuotationEntity>
    {
		static readonly EntityValidateHandlers<IQuotationEntity> handlers = init();

        private static EntityValidateHandlers<IQuotationEntity> init()
        {
            var local = new EntityValidateHandlers<IQuotationEntity>();

			local.Add(ValnetiaEntityValidator.ValidateValnetiaId<IQuotationEntity>);

            return local;
        }

        protected override EntityValidateHandlers<IQuotationEntity> ValidateHandlers
        {
			get { return handlers; }
        }
    }
}

/*
 * Validates V2 quotation entities with a shared static handler set whose only registered check is
 * the generic Valnetia id validation, closed over the V2 entity contract. The base class reads the
 * set through the ValidateHandlers override.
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
	internal sealed class QuotationV2Validator : AbstractServiceValidatorBase<IQuotationV2Entity>
	{
		static readonly EntityValidateHandlers<IQuotationV2Entity> handlers = init();

		private static EntityValidateHandlers<IQuotationV2Entity> init()
		{
			var local = new EntityValidateHandlers<IQuotationV2Entity>();

			local.Add(ValnetiaEntityValidator.ValidateValnetiaId<IQuotationV2Entity>);

			return local;
		}

		protected override EntityValidateHandlers<IQuotationV2Entity> ValidateHandlers
		{
			get { return handlers; }
		}
	}
}

namespace Ox.CommonApplicationServices
{
	using Contracts;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.OxIO;

	/// <summary>
	/// ProductBatchValidator Validator.
	/// </summary>
    internal sealed class ProductBatchValidator : AbstractServiceValidatorBase<IProductBatchEntity>
	{
		#region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<IProductBatchEntity> handlers = init();

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<IProductBatchEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        /// <returns>The list of handlers specific to ProductBatchEntity</returns>
        private static EntityValidateHandlers<IProductBatchEntity> init()
        {
			// No handlers are registered, so only the checks the base class applies itself take
			// effect for product batches.
			EntityValidateHandlers<IProductBatchEntity> lst = new EntityValidateHandlers<IProductBatchEntity>();
			return lst;
		}
		#endregion
    }
}

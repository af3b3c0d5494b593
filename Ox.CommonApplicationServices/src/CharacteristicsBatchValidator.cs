namespace Ox.CommonApplicationServices
{
	using Contracts;
	using Ox.Sys.OxServices;
	using Ox.Sys.OxServices.OxIO;

	/// <summary>
	/// CharacteristicsBatchValidator Validator.
	/// </summary>
    internal sealed class CharacteristicsBatchValidator : AbstractServiceValidatorBase<ICharacteristicsBatchEntity>
	{
		#region Validator configuration, Initialisation of the handlers list

        /// <summary>
        /// Contains the list of handlers to used for the service
        /// </summary>
        private static EntityValidateHandlers<ICharacteristicsBatchEntity> handlers = init();

        /// <summary>
        /// Retrieve the list of handlers to used for the service
        /// </summary>
        protected override EntityValidateHandlers<ICharacteristicsBatchEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Initialise the list of handlers
        /// </summary>
        /// <returns>The list of handlers specific to CharacteristicsBatchEntity</returns>
        private static EntityValidateHandlers<ICharacteristicsBatchEntity> init()
        {
			// No handlers are registered, so only the checks the base class applies itself take
			// effect for characteristics batches.
			EntityValidateHandlers<ICharacteristicsBatchEntity> lst = new EntityValidateHandlers<ICharacteristicsBatchEntity>();
			return lst;
		}
		#endregion
    }
}

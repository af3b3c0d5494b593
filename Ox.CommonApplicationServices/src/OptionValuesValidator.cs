/*
 * Checks an option-values entity with two handlers: a local name-length check and the shared
 * ValnetiaEntityValidator.ValidateValnetiaId. Failures are written into the ResultService passed
 * in, and StatusCode is set to Failed.
 */
namespace Ox.CommonApplicationServices
{
	#region Namespace
	#region Using

    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity.Helpers;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;
    using IxdeNia.Sys.Utils;

	#endregion Using
	#endregion Namespace

    internal sealed class OptionValuesValidator : AbstractServiceValidatorBase<IOptionValuesEntity>
	{
		#region Private Methods
        /// <summary>
        /// Maximum accepted name length: a 70-character name passes, and 71 fails.
        /// </summary>
        private const int cst_NameLength = 70;

        static EntityValidateHandlers<IOptionValuesEntity> init()
        {
            EntityValidateHandlers<IOptionValuesEntity> handlers = new EntityValidateHandlers<IOptionValuesEntity>();
            handlers.Add(new ValidateHandler<IOptionValuesEntity, ResultService>(ValidateName));
            handlers.Add(new ValidateHandler<IOptionValuesEntity, ResultService>(ValnetiaEntityValidator.ValidateValnetiaId));
            return handlers;
        }
		static void ValidateName(IOptionValuesEntity OptionValues, ResultService result)
		{
            // A null name is accepted, and an empty one passes because its length is 0.
            if (OptionValues.Name != null && OptionValues.Name.Length > cst_NameLength)
            {
                result.AppendLine(STRUtils.Format(SR.CategoryNameTooLong, OptionValues.Name, cst_NameLength));
                result.StatusCode = StatusCode.Failed;
            }
		}
		#endregion Private Methods

		#region Protected Methods and Properties
		/// <summary>
		/// Built once by init and shared by all instances.
		/// </summary>
		static EntityValidateHandlers<IOptionValuesEntity> handlers = init();
		protected override EntityValidateHandlers<IOptionValuesEntity> ValidateHandlers
		{
			get
			{
				return handlers;
			}
		}
		#endregion Protected Methods and Properties
	}
}

/*
 * Runs two handlers over a tax class, the name check and the shared Valnetia id check, and both
 * report into the same ResultService. The list is built once in init and exposed through the
 * ValidateHandlers override.
 */
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Validates a tax class before it is saved; it has only a name rule plus the shared Valnetia
    /// id check.
    /// </summary>
    internal sealed class TaxClassValidator : AbstractServiceValidatorBase<ITaxClassEntity>
    {
        private const int cst_TaxClassNameLength = 50;

        /// <summary>
        /// Created once by init and shared by all instances.
        /// </summary>
        private static readonly EntityValidateHandlers<ITaxClassEntity> handlers = init();

        private static EntityValidateHandlers<ITaxClassEntity> init()
        {
            EntityValidateHandlers<ITaxClassEntity> initResult = new EntityValidateHandlers<ITaxClassEntity>();
            initResult.Add(ValidateName);
            initResult.Add(ValnetiaEntityValidator.ValidateValnetiaId);
            return initResult;
        }

        /// <summary>
        /// A missing name gives one message and returns, so it is never also reported as too long.
        /// A present name of 51 characters fails against the limit of 50, while 50 characters pass.
        /// </summary>
        private static void ValidateName(ITaxClassEntity TaxClass, ResultService result)
        {
            if (STRUtils.IsNullOrEmptyOrWhiteSpace(TaxClass.Name))
            {
                result.AppendLine(SR.TaxClassNameMandatory);
                result.StatusCode = StatusCode.Failed;
                return;
            }
            if (TaxClass.Name.Length > cst_TaxClassNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.TaxClassNameTooLong, TaxClass.Name, cst_TaxClassNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }

        protected override EntityValidateHandlers<ITaxClassEntity> ValidateHandlers
        {
            get { return handlers; }
        }
    }
}

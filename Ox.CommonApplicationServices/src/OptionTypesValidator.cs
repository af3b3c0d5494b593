/*
 * Validates option types entities by running ValidateName and then the shared Valnetia id check
 * from ValnetiaEntityValidator. A failure here appends a formatted message and sets StatusCode to
 * Failed rather than setting IsError. The handler set is built once in a static field and shared
 * by all instances.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;

namespace Ox.CommonApplicationServices
{
    internal sealed class OptionTypesValidator : AbstractServiceValidatorBase<IOptionTypesEntity>
    {
        /// <summary>
        /// Maximum Name length: 50 characters pass, 51 fail.
        /// </summary>
        private const int cst_CategoryNameLength = 50;
        private static EntityValidateHandlers<IOptionTypesEntity> handlers = init();
        private static EntityValidateHandlers<IOptionTypesEntity> init()
        {
            EntityValidateHandlers<IOptionTypesEntity> init = new EntityValidateHandlers<IOptionTypesEntity>();
            // Handlers are added in this order, so the name check runs before the Valnetia id
            // check.
            init.Add(ValidateName);
            init.Add(ValnetiaEntityValidator.ValidateValnetiaId<IOptionTypesEntity>);
            return init;
        }

        #region Handlers
        /// <summary>
        /// A null Name passes, and so does an empty one, since its length is zero.
        /// </summary>
        private static void ValidateName(IOptionTypesEntity optionTypes, ResultService result)
        {
            if (optionTypes.Name != null && optionTypes.Name.Length > cst_CategoryNameLength)
            {
                result.AppendLine(STRUtils.Format(SR.CategoryNameTooLong, optionTypes.Name, cst_CategoryNameLength));
                result.StatusCode = StatusCode.Failed;
            }
        }
        #endregion

        #region IServiceValidator Members
        protected override Ox.Sys.OxServices.EntityValidateHandlers<IOptionTypesEntity> ValidateHandlers
        {
            get { return handlers; }
        }
        #endregion
    }
}

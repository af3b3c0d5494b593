/*
 * Validates brand entities with handlers that init adds in order: the name length check first,
 * then the shared ValnetiaEntityValidator identifier check. Each handler receives the entity and a
 * ResultService, and reports a broken rule by appending a message and setting StatusCode.Failed.
 * The list is built once into a static readonly field and handed to the base validator through
 * ValidateHandlers.
 */
using Ox.CommonApplicationServices.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity.Helpers;
using Ox.Sys.ModelException;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    sealed class BrandValidator : AbstractServiceValidatorBase<IBrandEntity>
    {
        
        const int cst_BrandNameLength = 100;

        #region ValidateHandler and handlers
        private static EntityValidateHandlers<IBrandEntity> init()
        {
            EntityValidateHandlers<IBrandEntity> handlers = new EntityValidateHandlers<IBrandEntity>();

            // Check Brand name length.
            handlers.Add(ValidateName);
            // Check ID
            handlers.Add(ValnetiaEntityValidator.ValidateValnetiaId);

            return handlers;
        }

        /// <summary>
        /// Validate Brand.Name
        /// </summary>
        /// <param name="Brand"></param>
        /// <param name="result"></param>

        static void ValidateName(IBrandEntity Brand, ResultService result)
        {
            // A null name passes, and so does a name of exactly 100 characters; a 101-character
            // name fails, and the message carries both the name and the limit.
            if (Brand.Name != null && Brand.Name.Length > cst_BrandNameLength)
            {
                result.AppendLine(
                    SR.BrandNameTooLong.Format(
                    Brand.Name,
                    cst_BrandNameLength
                    ));
                result.StatusCode = StatusCode.Failed;
            }
        }

        static readonly EntityValidateHandlers<IBrandEntity> handlers = init();


        protected override EntityValidateHandlers<IBrandEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        #endregion ValidateHandler and handlers
    }
}

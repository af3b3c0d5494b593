/*
 * Declares a validator for IProductUserIdEntity with a single static handler. The handler requires
 * the entity to carry a usable user identification, and otherwise sets an
 * InvalidUserIdentification error on the result.
 */
using System;
using Ox.Sys.OxServices;
namespace Ox.CommonApplicationServices
{
    [Serializable]
    internal sealed class ProductUserIdValidator : AbstractServiceValidatorBase<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity>
    {
        protected override EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        private static readonly Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity> handlers = init();

        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IProductUserIdEntity, Ox.Sys.OxServices.ResultService>(ValidateProductUserId));
            return entityValidateHandlers;
        }

        /// <summary>
        /// Fails when UserId is null, or when it has neither a non-zero OxId nor a non-blank Email.
        /// For example, OxId 0 with a non-blank Email passes, while a null OxId with an all-space
        /// Email fails. A non-zero OxId passes whatever the Email holds.
        /// </summary>
        private static void ValidateProductUserId(Ox.CommonApplicationServices.Contracts.IProductUserIdEntity ProductUserIdEntity, ResultService result)
        {
            if (ProductUserIdEntity.UserId == null || ((ProductUserIdEntity.UserId.OxId.HasValue == false || ProductUserIdEntity.UserId.OxId.Value == 0) && IxdeNia.Sys.Utils.STRUtils.IsNullOrEmptyOrWhiteSpace(ProductUserIdEntity.UserId.Email)))
            {
                result.SetResult(Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(Ox.CommonApplicationServices.Resources.SR.InvalidUserIdentification));
                return;
            }
        }
    }
}

using System;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Helper de validation de service.
    /// </summary>
    public static class ServiceValidatorHelper
    {
        /// <summary>
        /// Retourne IServiceValidator pour le type.
        /// </summary>
        /// <param name="type"></param> 
        /// <returns></returns>
        public static IServiceValidator GetServiceValidator(Type type)
        {
            // This goes through the member lookup because a Type is a MemberInfo, so the validator
            // attribute is read from the type itself.
            return ServicePropertyInfosHelper.GetValidatorClass(type);
        }

        /// <summary>
        /// Retourne IServiceValidator pour l'instance.
        /// </summary>
        /// <param name="instance"></param> 
        /// <returns></returns>
        public static IServiceValidator GetServiceValidator(object instance)
        {
            // A null instance throws here.
            return GetServiceValidator(instance.GetType());
        }

        /// <summary>
        /// Valide une instance d'entity.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static IResult ValidateEntity<T>(T entity) where T : IEntity
        {
            // The description is built again on each call and is always disposed, even when
            // Validate throws.
            var descEntity = ServicePropertyInfosHelper.GetDescriptionMemberEntity(entity.GetType());
            try
            { 
                return descEntity.Validate(entity);
            }
            finally
            {
                descEntity.Dispose();
            }
        }
    }
}

/*
 * Inheritable class-level attribute naming a type that implements IProviderMemberNameEntity. The
 * constructor rejects a null type with OxArgumentNullException and a type without the interface
 * with OxInvalidCastException. The attribute can therefore only be built when the named type can
 * serve as a member-name provider. GetProviderMemberNameEntity builds a new provider instance on
 * every call rather than sharing one.
 */
using System;

using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Pour donner le nom d'un membre d'entité.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
    public sealed class ProviderMemberNameEntityAttribute : OxBaseAttribute
    {
        #region propriétés
        /// <summary>
        /// Obtient le type du fournisseur de nom.
        /// </summary>
        public Type TypeOfProviderMemberNameEntity { get { return typeOfProviderMemberNameEntity; } }
        #endregion propriétés

        #region methods

        /// <summary>
        /// Renvoi une nouvelle instance de l'intreface.
        /// </summary>
        /// <returns></returns>
        internal IProviderMemberNameEntity GetProviderMemberNameEntity()
        {
            // A new instance per call, so providers need not be shareable; the cast is covered by
            // the interface check in the constructor.
            return (IProviderMemberNameEntity)typeOfProviderMemberNameEntity.CreateInstanceWithReflectionPermission();
        }

        #endregion methods

        #region constructor

        public ProviderMemberNameEntityAttribute(Type typeOfProviderMemberNameEntity)
        {
            if (typeOfProviderMemberNameEntity == null)
            { throw new OxArgumentNullException("typeOfProviderMemberNameEntity"); }

            // The check runs when reflection builds the attribute, so a wrong type fails at that
            // read rather than later, when names are requested.
            if (!typeOfProviderMemberNameEntity.CheckInterface(interfaceProviderMemberNameEntity, false))
            { throw new OxInvalidCastException(typeOfProviderMemberNameEntity.FullName + " not " + interfaceProviderMemberNameEntity.FullName); }

            this.typeOfProviderMemberNameEntity = typeOfProviderMemberNameEntity;
        }
        #endregion constructor

        #region fields

        private Type typeOfProviderMemberNameEntity;
        /// <summary>
        /// Interface type looked up once and shared by every instance for the constructor check.
        /// </summary>
        private static Type interfaceProviderMemberNameEntity = typeof(IProviderMemberNameEntity);
        #endregion fields
    }
}

/*
 * Describes one member of an entity. Besides the base description, it builds a description of the
 * member's declared type. That description is a DescriptionEntity when the underlying type is an
 * entity and a DescriptionType otherwise, so entity-typed members recurse into their own members.
 * Display options are created on first access and are freed on disposal.
 */
using System;
using System.Reflection;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Classe permettant de décrire la proprieté d'un objet ValnetiaEntity.
    /// </summary>
    sealed class DescriptionMemberEntity : DescriptionMember, IDescriptionMemberEntity
    {
        /// <summary>
        /// Retourne le type du membre.
        /// </summary>
        public IDescriptionType DescriptionType { get { return descriptionType; } }

        #region IDescriptionMemberEntity membres

        /// <summary>
        /// Created on first read through GetMemberOptionsEntity and then cached; this is not
        /// synchronised, so concurrent first reads may each create an instance.
        /// </summary>
        public IOxMemberOptions Options
        {
            get
            {
                if (options == null)
                { options = this.GetMemberOptionsEntity(); }
                return options;
            }
        }
        #endregion IDescriptionMemberEntity membres

        #region dispose methodes
        /// <summary>
        /// Options are freed and nulled before the base disposal releases the validator.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            ClassUtils.FreeAndNull(ref options);
            base.ExpliciteDispose();
        }
        #endregion dispose methodes

        #region constructor
        internal DescriptionMemberEntity(IDescriptionType declaringDescriptionType, MemberInfo memberEntity)
            : base(declaringDescriptionType, memberEntity)
        {
            // The entity test uses the underlying type, but the description is built from the
            // declared member type.
            Type type = memberEntity.GetMemberType();
            if (ServicePropertyInfosHelper.IsEntityType(type.GetUnderlyingType()))
            { descriptionType = new DescriptionEntity(declaringDescriptionType, type); }
            else
            { descriptionType = new DescriptionType(declaringDescriptionType, type); }
        }
        #endregion constructor
        #region fields

        private IDescriptionType descriptionType;
        private IOxMemberOptions options;

        #endregion fields
    }
}

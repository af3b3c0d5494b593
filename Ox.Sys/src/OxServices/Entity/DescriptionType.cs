/*
 * Describes a Type as a member. The constructor passes the Type to DescriptionMember, since a Type
 * is a MemberInfo, and then calls Init to record facts about it. These facts are the assembly
 * version, the underlying type, and whether that underlying type is standard or an entity. For
 * arrays, Init also records the element type and builds a nested description of it. Init is
 * virtual; DescriptionEntity overrides it to add its member list.
 */
using System;
using System.Diagnostics;
using System.Reflection;

using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity
{
    #region class

    /// <summary>
    /// Classe permettant de décrire la type d'un membre.
    /// </summary>
    [DebuggerDisplay("MemberType = {MemberType}; Infos(Name) ={Infos.Name}; StandardType = {IsStandardType}; IsEntity = {IsEntity}")]
    internal class DescriptionType : DescriptionMember, IDescriptionType
    {
        #region IDescriptionType Membres

        public IDescriptionType ElementDescriptionType { get { return elementDescriptionType; } }
        public Type UnderlyingElementType { get { return underlyingElementType; } }
        public Type ElementType { get { return elementType; } }

        public bool IsStandardType { get { return isStandardType; } }
        public bool IsEntity { get { return isEntity; } }
        public Version Vers { get { return _Vers; } }
        public Type UnderlyingType { get { return underlyingType; } }
        public Type TypeOf { get { return typeOf; } }
        /// <summary>
        /// Read from the declared type, not the underlying one.
        /// </summary>
        public bool IsArray { get { return typeOf.IsArray; } }
        #endregion IDescriptionType Membres

        #region DescriptionMember Membres

        /// <summary>
        /// Overrides run during construction, before any derived constructor body, so they must
        /// call this base Init first; DescriptionEntity does so.
        /// </summary>
        protected virtual void Init(IDescriptionType declaringDescriptionType, Type type)
        {
            _Vers = type.Assembly.GetName().Version;
            typeOf = type;
            underlyingType = type.GetUnderlyingType();
            isStandardType = underlyingType.IsStandardType();
            isEntity = ServicePropertyInfosHelper.IsEntityType(underlyingType);

            // Non-array types leave the three element fields null; for Order[] with Order an
            // entity, elementType is Order and elementDescriptionType is a DescriptionEntity.
            if (typeOf.IsArray)
            {
                elementType = typeOf.GetElementType();
                underlyingElementType = elementType.GetUnderlyingType();

                if (ServicePropertyInfosHelper.IsEntityType(underlyingElementType))
                { elementDescriptionType = new DescriptionEntity(declaringDescriptionType, elementType); }
                else
                { elementDescriptionType = new DescriptionType(declaringDescriptionType, elementType); }
            }
        }

        #endregion DescriptionMember Membres

        #region constructor

        /// <summary>
        /// Init runs only after DescriptionMember's constructor has validated the type's service
        /// infos.
        /// </summary>
        internal DescriptionType(IDescriptionType declaringDescriptionType, Type type)
            : base(declaringDescriptionType, type)
        { Init(declaringDescriptionType, type); }

        #endregion constructor
        #region fields

        private bool isStandardType;
        private bool isEntity;
        private Type underlyingType;
        private Type typeOf;
        private Version _Vers;
        private Type elementType;
        private Type underlyingElementType;
        private IDescriptionType elementDescriptionType;
        #endregion fields
    }
    #endregion class
}

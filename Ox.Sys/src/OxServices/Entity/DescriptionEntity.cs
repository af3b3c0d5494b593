/*
 * Describes an entity type and its ordered list of service members, on top of what DescriptionType
 * records for any type. Init runs from the DescriptionType constructor. It collects the members
 * through ServicePropertyInfosHelper, wraps each one in a DescriptionMemberEntity, sorts them by
 * Infos.Order and stores them read-only. It then resolves an optional member-name provider. Each
 * member's constructor builds a description of its own type in turn, so nested entity members are
 * described as soon as this description is created.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Reflection;

using IxdeNia.Sys.ITCCollection;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity
{
    #region class
    /// <summary>
    /// Classe permettant de retourner la description d'une entité de type <see cref="ValnetiaEntity"/> .
    /// </summary>
    sealed class DescriptionEntity : DescriptionType, IDescriptionEntity
    {
        /// <summary>
        /// Ascending by Infos.Order; List.Sort is not stable, so members with equal Order may come
        /// out in any relative order.
        /// </summary>
        private static int Comparison(IDescriptionMemberEntity x, IDescriptionMemberEntity y)
        {
            return x.Infos.Order.CompareTo(y.Infos.Order);
        }

        #region fields

        private ITCReadOnlyCollection<IDescriptionMemberEntity> _Members;
        private IProviderMemberNameEntity providerMemberName;
        #endregion fields

        #region IDescriptionEntity Membres

        public IList<IDescriptionMemberEntity> Members { get { return _Members; } }

        IEnumerator<IDescriptionMemberEntity> IEnumerable<IDescriptionMemberEntity>.GetEnumerator()
        { return _Members.GetEnumerator(); }

        #endregion

        #region IEnumerable Membres

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        { return _Members.GetEnumerator(); }

        #endregion

        #region methodes private

        /// <summary>
        /// Without a provider the raw member name is used, so entities without a name provider
        /// still get a name.
        /// </summary>
        internal string GetName(IDescriptionMemberEntity member)
        {
            if (providerMemberName != null)
            { return providerMemberName.GetName(this, member); }

            return member.Infos.Name;
        }
        #endregion methodes private

        #region DescriptionMember : Members

        /// <summary>
        /// Called from the DescriptionType constructor through virtual dispatch, so the members
        /// list is ready before any caller receives this instance; base.Init must run first to set
        /// the type facts.
        /// </summary>
        protected override void Init(IDescriptionType declaringDescriptionType, Type type)
        {
            base.Init(declaringDescriptionType, type);

            MemberInfo[] members = ServicePropertyInfosHelper.GetServiceMembers(type);
            List<IDescriptionMemberEntity> temp = new List<IDescriptionMemberEntity>(members.Length);
            foreach (var item in members)
            {
                DescriptionMemberEntity DescriptionEntity = new DescriptionMemberEntity(this, item);
                temp.Add(DescriptionEntity);
            }
            // Sorting happens on the temporary list, before it is wrapped, because the stored
            // collection is read-only.
            temp.Sort(Comparison);
            _Members = new ITCReadOnlyCollection<IDescriptionMemberEntity>(temp);
            this.providerMemberName = ServicePropertyInfosHelper.GetProviderMemberName(type);
        }

        #endregion DescriptionMember : Members

        #region constructor
        internal DescriptionEntity(IDescriptionType declaringDescriptionType, Type typeEntity)
            : base(declaringDescriptionType, typeEntity)
        { }
        #endregion constructor
    }
    #endregion class
}

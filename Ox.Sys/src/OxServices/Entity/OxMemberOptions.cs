/*
 * Pairs a described entity member with display options fetched once, from GetMemberDisplayOptions,
 * at construction. Disposal disposes and drops the options before the base disposal; the member
 * description itself is not disposed here.
 */
using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity
{
    /// <summary>
    /// Associe un membre d'une entité à des options de d'affichage.
    /// </summary>
    [Serializable]
    sealed class OxMemberOptions : OxObject, IOxMemberOptions
    {
        #region IOxMemberOptions membres

        public IDescriptionMember DescriptionMember { get { return memberEntity; } }
        public IMemberDisplayOptions MemberDisplayOptions { get { return memberDisplayOptions; } }
        #endregion IOxMemberOptions membres

        #region Dispose methodes

        /// <summary>
        /// The finally block makes base disposal run even if disposing the options throws.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                memberDisplayOptions.Dispose();
                // After disposal MemberDisplayOptions returns null.
                memberDisplayOptions = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion Dispose methodes

        #region constructor

        internal OxMemberOptions(IDescriptionMemberEntity memberEntity)
        {
            this.memberEntity = memberEntity;
            this.memberDisplayOptions = memberEntity.GetMemberDisplayOptions();
        }
        #endregion constructor

        #region fields
        private IMemberDisplayOptions memberDisplayOptions;
        private IDescriptionMemberEntity memberEntity;

        #endregion fields
    }
}

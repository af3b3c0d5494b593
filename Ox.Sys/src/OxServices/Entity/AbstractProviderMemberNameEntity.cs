/*
 * Base for providers that give entity members a name; subclasses supply GetName, and GetIdentif
 * builds a lookup key from the entity name and the member name.
 */
using IxdeNia.Sys.Utils.Classes;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Entity
{
    public abstract class AbstractProviderMemberNameEntity : IProviderMemberNameEntity
    {
        public abstract string GetName(IDescriptionEntity descriptionEntity, IDescriptionMemberEntity descriptionMember);

        /// <summary>
        /// Dots in the member name are passed through StringReplace with an underscore; for
        /// example, entity Order and member Total give the key Order_Total.
        /// </summary>
        protected virtual string GetIdentif(IDescriptionEntity descriptionEntity, IDescriptionMemberEntity descriptionMember)
        {
            return string.Format(cst_FormatName,
                                 descriptionEntity.Infos.Name,
                                 descriptionMember.Infos.Name.StringReplace(".", cst_ReplacePointBy,
                                                                            TTypeReplace.tr_None));
        }

        #region Fields
        private const string cst_ReplacePointBy = "_";
        private const string cst_FormatName = "{0}_{1}";
        #endregion Fields
    }
}

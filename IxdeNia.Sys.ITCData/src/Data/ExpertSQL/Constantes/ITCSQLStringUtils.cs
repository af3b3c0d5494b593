using System.Collections;
using System.Text;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes
{
    /// <summary>
    /// Classe utile pour gerer des chaines de charactères SQL 
    /// </summary>
    /// <remarks>
    /// 	mots clefs : OrderBy, Join. Utilisée pour les Builders de <see cref="ITCUpdateSelectRequete"/> et <see cref="ITCInsertSelectRequete"/>
    /// </remarks>
    public static class ITCSQLStringUtils
    {
        /// <summary>
        /// Retourne une string : 
        /// </summary>
        /// <returns>
        /// [0] : OrderBy
        /// [1] : Type de Tri
        /// </returns>
        public static string OrderBy(string orderBy, TypeOrderBy orderByType)
        {
            switch (orderByType)
            {
                // Defaut leaves a trailing space, because the sort slot is empty and this case is
                // not trimmed.
                case TypeOrderBy.Defaut:
                    return STRUtils.Format(ITCSQLMotClef.RORDERBY, orderBy, string.Empty);
                case TypeOrderBy.ASC:
                    // Only ASC is trimmed. DESC produces no trailing space anyway, so only Defaut
                    // keeps one.
                    return STRUtils.Trim(STRUtils.Format(ITCSQLMotClef.RORDERBY, orderBy, ITCSQLMotClef.ASC));
                case TypeOrderBy.DESC:
                    return STRUtils.Format(ITCSQLMotClef.RORDERBY, orderBy, ITCSQLMotClef.DESC);
                default:
                    // Any value outside the three known ones throws instead of producing an ORDER
                    // BY without a direction.
                    throw new ITCArgumentException(orderByType.ToString() + " unknow");
            }
        }

        /// <summary>
        /// Méthode statique permettant de concaténer les éléments d'un tableau pour en faire une chaîne
        /// </summary>       
        /// <exception cref="IxdeNia.Sys.ITCData.Data.ExpertSQL.BaseClasses.ExpertSQLException"></exception>
        /// <returns>
        /// la chaîne concaténée, null si un élément est null
        /// </returns>
        public static string Join(SQLOperateur in_Operateur, IEnumerable in_Values)
        {
            // The operator text already has spaces around it. For example, AND with {"a=1","b=2"}
            // gives "a=1 AND b=2".
            return Join(ITCSQLMotClef.SQLOperateurToString(in_Operateur), in_Values);
        }

        /// <summary>
        /// Méthode statique permettant de concaténer les éléments d'un tableau pour en faire une chaîne
        /// </summary>       
        public static string Join(string in_Separateur, IEnumerable in_Values)
        {
            // An empty sequence gives an empty string, not null. A null in_Values throws when the
            // loop starts.
            StringBuilder _Contenu = new StringBuilder();
            bool _IsFirst = true;
            foreach (object o in in_Values)
            {
                // A single null element makes the whole result null, and any text built so far is
                // discarded.
                if (o == null)
                    return null;

                // The separator goes only between elements, never before the first or after the
                // last.
                if (!_IsFirst)
                    _Contenu.Append(in_Separateur);

                _IsFirst = false;
                // Each element is written with ToString, so non-string values appear in their
                // default text form.
                _Contenu.Append(o.ToString());
            }
            return _Contenu.ToString();
        }

    }
}

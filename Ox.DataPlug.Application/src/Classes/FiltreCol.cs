/*
 * Turns a value typed by a user into a SQL-style condition on one column, with a subclass for each
 * kind of column. StringFiltreCol quotes and escapes text and matches it with = or LIKE;
 * NombreFiltreCol parses a number and compares it with an operator. AND and OR call Filtre on
 * several filters with the same value and join whatever non-empty conditions come back. The label
 * shown by ToString falls back to the column name.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using Ox.Sys;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.DataPlug.Application.Classes
{
    /// <summary>
    /// Text match modes as Filtre applies them: Egal is exact equality, LikeDebut is a prefix
    /// match, LikeFin a suffix match, AnyWhere a contains match.
    /// </summary>
    [Serializable]
    public enum TypeStringFiltreCol
    {
        Egal,
        LikeDebut,
        LikeFin,
        AnyWhere

    }
    /// <summary>
    /// Numeric operators as Filtre writes them: Inf &lt;, Sup &gt;, InfEgal &lt;=, SupEgal &gt;=,
    /// Diff &lt;&gt;, Egal =.
    /// </summary>
    [Serializable]
    public enum TypeNombreFiltreCol
    {
        Egal,
        Inf,
        Sup,
        InfEgal,
        SupEgal,
        Diff
    }

    [Serializable]
    public abstract class FiltreCol : OxObject
    {
        private string _NameCol;
        private string _Libelle;

        public string NameCol
        {
            get { return _NameCol; }
        }

        public string Libelle
        {
            get { return _Libelle; }
        }

        /// <summary>
        /// Retourne le filtre de la colonne pour la valeur donnée.
        /// </summary>
        /// <param name="in_Value"></param>
        public abstract string Filtre(string in_Value);

        public override string ToString()
        {
            return _Libelle;
        }



        public abstract bool IsAlphaNum {get;}

        /// <summary>
        /// A null or empty column name throws OxArgumentNullException; an empty label is replaced
        /// by the column name.
        /// </summary>
        protected FiltreCol(string in_NameCol, string in_Libelle)
        {
            if (STRUtils.IsNullOrEmpty(in_NameCol))
                throw new OxArgumentNullException("in_NameCol");
            _NameCol = in_NameCol;
            if (STRUtils.IsNullOrEmpty(in_Libelle))
                _Libelle = in_NameCol;
            else
                _Libelle = in_Libelle;
        }

        public override bool Equals(object obj)
        {
            bool ok = base.Equals(obj);
            // When base equality fails, any other FiltreCol is compared on its column name only,
            // whatever its subclass or operator.
            if (!ok && ClassUtils.ClassIs<FiltreCol>(obj))
            {
                ok = STRUtils.IdemTEXT(_NameCol, (obj as FiltreCol)._NameCol);
            }
            return ok;
        }

        public override int GetHashCode()
        {
            // Hashes the upper-cased name, so column names that differ only in case share a hash.
            return STRUtils.UpperCase(_NameCol).GetHashCode();
        }

        /// <summary>
        /// Conditions that come back null or empty are dropped before the rest are joined with op,
        /// so a filter with nothing to say does not leave a dangling AND or OR.
        /// </summary>
        private static string Operation(string value, string op, params FiltreCol[] predicates)
        {
            List<string> l = new List<string>(predicates.Length);
            foreach (FiltreCol f in predicates)
            {
                string s = f.Filtre(value);
                if (!STRUtils.IsNullOrEmpty(s))
                    l.Add(s);
            }
            return STRUtils.ArrayStringToString(l.ToArray(), op);
        }

        public static string AND(string value, params FiltreCol[] predicates)
        {
            return FiltreCol.Operation(value, " AND ", predicates);
        }

        public static string OR(string value, params FiltreCol[] predicates)
        {
            return FiltreCol.Operation(value, " OR ", predicates);
        }
    }

    [Serializable]
    public class StringFiltreCol : FiltreCol
    {
        /// <summary>
        /// Prefix matching is the default mode, also used by the two-argument constructor.
        /// </summary>
        private TypeStringFiltreCol _TypeFiltre = TypeStringFiltreCol.LikeDebut;

        public StringFiltreCol(string in_NameCol, string in_Libelle, TypeStringFiltreCol in_TypeFiltre)
            : base(in_NameCol, in_Libelle)
        {
            _TypeFiltre = in_TypeFiltre;

        }

        public StringFiltreCol(string in_NameCol, string in_Libelle)
            : this(in_NameCol, in_Libelle, TypeStringFiltreCol.LikeDebut)
        {
        }

        public override string Filtre(string in_Value)
        {
            // Brackets become [[] so they match literally inside LIKE, and single quotes are
            // doubled so the value stays inside its string literal; O'[a] becomes O''[[]a]. A null
            // value throws here.
            string value = in_Value.Replace("[", "[[]").Replace("'", "''");
            switch (_TypeFiltre)
            {
                case TypeStringFiltreCol.LikeFin:
                    return NameCol + " LIKE '%" + value + "'";
                case TypeStringFiltreCol.LikeDebut:
                    return NameCol + " LIKE '" + value + "%'";
                case TypeStringFiltreCol.Egal:
                    return NameCol + " = '" + value + "'";
                case TypeStringFiltreCol.AnyWhere:
                    return NameCol + " LIKE '%" + value + "%'";
                default:
                    return NameCol + " LIKE '" + value + "%'";
            }
        }

        public override bool IsAlphaNum
        {
            get { return true; }
        }
    }

    [Serializable]
    public class NombreFiltreCol : FiltreCol
    {
        private TypeNombreFiltreCol _TypeFiltre;

        public TypeNombreFiltreCol TypeFiltre
        {
            get { return _TypeFiltre; }
        }

        public NombreFiltreCol(string in_NameCol, string in_Libelle)
            : this(in_NameCol, in_Libelle, TypeNombreFiltreCol.Egal)
        {

        }

        public NombreFiltreCol(string in_NameCol, string in_Libelle, TypeNombreFiltreCol in_TypeFiltre)
            : base(in_NameCol, in_Libelle)
        {
            _TypeFiltre = in_TypeFiltre;
        }

        public override string Filtre(string in_Value)
        {
            // An empty value yields an empty condition, which AND and OR then leave out.
            if (!STRUtils.IsNullOrEmpty(in_Value))
            {
                double number;
                // Invariant culture is tried first, then the current one; the parsed number, written
                // in invariant culture, is what goes into the condition.
                if (!double.TryParse(in_Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number)
                    && !double.TryParse(in_Value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out number))
                    return string.Empty;
                // The round-trip format writes the number with a dot and no digits lost; 2.50
                // becomes 2.5, giving for example Price >= 2.5.
                in_Value = number.ToString("R", CultureInfo.InvariantCulture);
                switch (_TypeFiltre)
                {
                    case TypeNombreFiltreCol.Inf:
                        return NameCol + " < " + in_Value;
                    case TypeNombreFiltreCol.Sup:
                        return NameCol + " > " + in_Value;
                    case TypeNombreFiltreCol.InfEgal:
                        return NameCol + " <= " + in_Value;
                    case TypeNombreFiltreCol.SupEgal:
                        return NameCol + " >= " + in_Value;
                    case TypeNombreFiltreCol.Diff:
                        return NameCol + " <> " + in_Value;
                    case TypeNombreFiltreCol.Egal:
                    default:
                        return NameCol + " = " + in_Value;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Non Alpha Num
        /// </summary>
        public override bool IsAlphaNum
        {
            get { return false; }
        }
    }
}

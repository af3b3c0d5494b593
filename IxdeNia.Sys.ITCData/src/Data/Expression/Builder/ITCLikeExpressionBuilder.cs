/*
 * Builds a LIKE condition for one column. Unlike the other simple builders, it overrides Where and
 * writes the value into the SQL text as a single-quoted literal, shaped first by MatchMode (Start
 * by default) and then with each single quote doubled. The Condition is fixed to LIKE, and
 * MatchMode can be changed at any time before Where is called.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
	/// <summary>
	/// ITCLikeExpressionBuilder.
	/// </summary>
	[Serializable]
	public sealed class ITCLikeExpressionBuilder : ITCSimpleExpressionBuilder
	{
        // Fields
        private ITCMatchMode _MatchMode = ITCMatchMode.Start;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCLikeExpressionBuilder(string table, string nameChamp, object val)
            : base(table, nameChamp, val)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCLikeExpressionBuilder(string table, string nameChamp, string aliasChamp, object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCLikeExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp, object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCLikeExpressionBuilder(ITCSQLChamp in_ChampSQL, object _Val)
            : base(in_ChampSQL, _Val)
        {
        }

        #region methode
        /// <summary>
        /// Output is column name, LIKE operator text, then the quoted pattern.
        /// </summary>
        public override string Where()
        {
            // 5 is only the starting capacity; the builder grows as text is appended.
            System.Text.StringBuilder myWhere = new System.Text.StringBuilder(5);

            myWhere.Append(this.SQLChamp.SqlNameChampText);
            myWhere.Append(ITCSQLMotClef.SQLConditionToString(this.Condition));
            myWhere.Append("'");
            // MatchMode shapes the value first and quotes are doubled afterwards, so a quote that
            // ToMatchString adds is doubled as well; e.g. O'BRIEN is written as O''BRIEN inside
            // the quotes.
            myWhere.Append(_MatchMode.ToMatchString(this.Valeur.ToString()).Replace("'", "''"));
            myWhere.Append("'");

            return myWhere.ToString();
        }
        #endregion

        #region property

        /// <summary>
        /// Fixed to LIKE, so the operator in Where never changes.
        /// </summary>
        public override SQLCondition Condition
        {
            get
            {
                return SQLCondition.LIKE;
            }
        }

        /// <summary>
        /// Read only when Where runs, so a change made after construction still takes effect.
        /// </summary>
        public ITCMatchMode MatchMode
        {
            get
            {
                return _MatchMode;
            }
            set
            {
                _MatchMode = value;
            }
        }
        #endregion
	}
}

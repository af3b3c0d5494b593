/*
 * A simple expression builder whose only addition is a fixed GREATER condition; each constructor
 * hands its table, alias, column and value straight to ITCSimpleExpressionBuilder.
 */
using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
	/// <summary>
	/// ITCGreaterThanExpressionBuilder.
	/// </summary>
	[Serializable]
	public class ITCGreaterThanExpressionBuilder : ITCSimpleExpressionBuilder
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public ITCGreaterThanExpressionBuilder(string table, string nameChamp, object val)
            : base(table, nameChamp, val)
        {
        }

        /// <summary>
        /// Adds a column alias to the table, column and value form.
        /// </summary>
        public ITCGreaterThanExpressionBuilder(string table, string nameChamp, string aliasChamp, object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        /// <summary>
        /// Adds a table alias as well as a column alias.
        /// </summary>
        public ITCGreaterThanExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp, object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        /// <summary>
        /// Takes an existing ITCSQLChamp instead of table and column names.
        /// </summary>
        public ITCGreaterThanExpressionBuilder(ITCSQLChamp in_ChampSQL, object _Val)
            : base(in_ChampSQL, _Val)
        {
        }

        #region property

        /// <summary>
        /// Fixed; this override is the only thing that sets this builder apart from the other
        /// simple builders.
        /// </summary>
        public override SQLCondition Condition
        {
            get
            {
                return SQLCondition.GREATER;
            }
        }
        #endregion
	}
}

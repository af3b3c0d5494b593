/*
 * Builds a single-column comparison whose SQL condition is SQLCondition.DIFF. Text generation, the
 * null check on the value and the choice of DbType all come from ITCSimpleExpressionBuilder. The
 * four constructors pass their arguments unchanged to the matching base overloads.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    using System;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;

    /// <summary>
    /// Représente l'expression Diff (&lt;&gt;)
    /// </summary>
    [Serializable]
    public class ITCDiffExpressionBuilder : ITCSimpleExpressionBuilder
    {
        #region Constructeur
        public ITCDiffExpressionBuilder(String table, String nameChamp, Object val)
            : base(table, nameChamp, val)
        {
        }

        public ITCDiffExpressionBuilder(String table, String nameChamp, String aliasChamp, Object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        public ITCDiffExpressionBuilder(String table, String aliasTable, String nameChamp, String aliasChamp, Object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        public ITCDiffExpressionBuilder(ITCSQLChamp in_ChampSQL, Object _Val)
            : base(in_ChampSQL, _Val)
        {
        }
        #endregion

        #region base override

        /// <summary>
        /// This is the only behaviour the class adds: the base Where puts the SQL text of this
        /// condition between the column text and the formatted value.
        /// </summary>
        public override SQLCondition Condition
        {
            get { return SQLCondition.DIFF; }
        }
        #endregion
    }
}

/*
 * Builds a single-column comparison whose SQL condition is SQLCondition.EQUAL. The constructors
 * only forward to ITCSimpleExpressionBuilder, which rejects a null value, derives the DbType from
 * the value's runtime type and renders the Where text.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    using System;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;

    /// <summary>
    /// Représente l'expression d'égalité (=)
    /// </summary>
    [Serializable]
    public class ITCEqualExpressionBuilder : ITCSimpleExpressionBuilder
    {
        #region Constructeur
        public ITCEqualExpressionBuilder(String table,String nameChamp, Object val)
            : base(table, nameChamp, val)
        {
        }

        public ITCEqualExpressionBuilder(String table, String nameChamp, String aliasChamp, Object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        public ITCEqualExpressionBuilder(String table, String aliasTable, String nameChamp, String aliasChamp, Object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        public ITCEqualExpressionBuilder(ITCSQLChamp in_ChampSQL, Object _Val)
            : base(in_ChampSQL, _Val)
        {
        }
        #endregion

        #region base override

        /// <summary>
        /// The base Where reads this on every call, so changing what it returns is enough to change
        /// the operator written into the clause.
        /// </summary>
        public override SQLCondition Condition
        {
            get { return SQLCondition.EQUAL; }
        }
        #endregion
    }
}

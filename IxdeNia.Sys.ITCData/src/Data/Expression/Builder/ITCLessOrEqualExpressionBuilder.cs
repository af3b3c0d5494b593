/*
 * Builds a single-column comparison whose SQL condition is SQLCondition.LESSOREQUAL. Like the
 * other simple builders, it adds nothing but the condition, and the base constructor rejects a
 * null value before the object can be used.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    using System;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	
	/// <summary>
	/// Represente l'expression <br />
	/// &lt;= <br />
	/// exemple à un clause "where" d'un select le ITCLessOrEqualExpressionBuilder suivant :<br />
	///     new ITCLessOrEqualExpressionBuilder("Client", "Cl_ID","5"); <br />
	/// fera cela <br />
	///	Where Cl_ID &lt;= '5' <br />
    /// si __STRING_SEPARATOR__ == "'"
	/// </summary>
    [Serializable]
    public class ITCLessOrEqualExpressionBuilder : ITCSimpleExpressionBuilder
    {
        #region Constructeur
        public ITCLessOrEqualExpressionBuilder(String table, String nameChamp, Object val)
            : base(table, nameChamp, val)
        {
        }

        public ITCLessOrEqualExpressionBuilder(String table, String nameChamp, String aliasChamp, Object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        public ITCLessOrEqualExpressionBuilder(String table, String aliasTable, String nameChamp, String aliasChamp, Object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        public ITCLessOrEqualExpressionBuilder(ITCSQLChamp in_ChampSQL, Object _Val)
            : base(in_ChampSQL, _Val)
        {
        }
        #endregion

        /// <summary>
        /// ITCSimpleExpressionBuilder.Where reads this each time the clause is rendered. The value
        /// is formatted according to the DbType taken from its runtime type, so "5" passed as a
        /// string and 5 passed as an int can be rendered differently.
        /// </summary>
        public override SQLCondition Condition
        {
            get { return SQLCondition.LESSOREQUAL; }
        }
    }
}

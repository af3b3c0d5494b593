using System;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.PRISATROData.Data.Expression.Builder
{
	/// <summary>
	/// PRISATROLessThanExpressionBuilder.
	/// </summary>
	[Serializable]
	public class PRISATROLessThanExpressionBuilder : PRISATROSimpleExpressionBuilder
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATROLessThanExpressionBuilder(string table, string nameChamp, object val)
            : base(table, nameChamp, val)
        {
        }

        /// <summary>
        /// Alias overloads only pass names through; the comparison operator always comes from
        /// Condition below.
        /// </summary>
        public PRISATROLessThanExpressionBuilder(string table, string nameChamp, string aliasChamp, object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        public PRISATROLessThanExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp, object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        public PRISATROLessThanExpressionBuilder(ITCSQLChamp in_ChampSQL, object _Val)
            : base(in_ChampSQL, _Val)
        {
        }

		#region Property

        /// <summary>
        /// Where() in the base class reads this property, so overriding it alone turns the shared
        /// builder into a less-than test.
        /// </summary>
        public override SQLCondition Condition
        {
            get
            {
                // Only this value differs from the other simple comparison builders.
                return SQLCondition.LESS;
            }
        }
		#endregion
	}
}

using System;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL;
using IxdeNia.Sys.PRISATROData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.PRISATROData.Data.Expression.Builder
{
	/// <summary>
	/// PRISATROGreaterThanExpressionBuilder.
	/// </summary>
	[Serializable]
	public class PRISATROGreaterThanExpressionBuilder : PRISATROSimpleExpressionBuilder
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public PRISATROGreaterThanExpressionBuilder(string table, string nameChamp, object val)
            : base(table, nameChamp, val)
        {
        }

        /// <summary>
        /// Same naming overloads as the other simple builders; only Condition changes the generated
        /// SQL.
        /// </summary>
        public PRISATROGreaterThanExpressionBuilder(string table, string nameChamp, string aliasChamp, object val)
            : base(table, nameChamp, aliasChamp, val)
        {
        }

        public PRISATROGreaterThanExpressionBuilder(string table, string aliasTable, string nameChamp, string aliasChamp, object val)
            : base(table, aliasTable, nameChamp, aliasChamp, val)
        {
        }

        public PRISATROGreaterThanExpressionBuilder(ITCSQLChamp in_ChampSQL, object _Val)
            : base(in_ChampSQL, _Val)
        {
        }

        #region property

        /// <summary>
        /// Overrides the operator used by the base Where(); no other member differs.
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

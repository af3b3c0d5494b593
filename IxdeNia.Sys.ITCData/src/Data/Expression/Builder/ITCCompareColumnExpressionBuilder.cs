/*
 * Builds a WHERE condition that compares two columns, in the same table or in two tables, with one
 * of six comparison operators. Both sides are column names, so no value is bound and
 * Get_DBParametres returns NoParam. The operator is checked both when the builder is created and
 * whenever Condition is set, so an instance never holds an unsupported one.
 */
using System;
using System.Data;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
	/// <summary>
	/// ITCCompareColumnExpressionBuilder.
	/// </summary>
	[Serializable()]
	public class ITCCompareColumnExpressionBuilder : ITCExpressionBuilder
	{
        #region Fields
        /// <summary>
        /// The default is replaced in the constructor, after the check.
        /// </summary>
        private SQLCondition condition = new SQLCondition();
        /// <summary>
        /// Second column of the comparison; the first is the base SQLChamp.
        /// </summary>
        private ITCSQLChamp sqlChamp2;
        #endregion

        #region methode
        protected override void ExpliciteDispose()
        {
            try
            {
                // Disposes the second column and drops the reference before base disposal runs in
                // finally.
                sqlChamp2.Dispose();
                sqlChamp2 = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Only EQUAL, LESS, LESSOREQUAL, GREATER, GREATEROREQUAL and DIFF are allowed; any other
        /// value is rejected.
        /// </summary>
        private static void CheckCondition(SQLCondition Condition)
        {
            switch (Condition)
            {
                // These operators take a value list, a pattern or a range, which a single second
                // column cannot supply.
                case SQLCondition.NOTIN:
                case SQLCondition.IN:
                case SQLCondition.LIKE:
                case SQLCondition.BETWEEN:
                case SQLCondition.NOTBETWEEN:
                    throw new ITCException("Invalide condition : " + Condition.ToString());
                case SQLCondition.EQUAL:
                case SQLCondition.LESS:
                case SQLCondition.LESSOREQUAL:
                case SQLCondition.GREATER:
                case SQLCondition.GREATEROREQUAL:
                case SQLCondition.DIFF:
                    break;
                default:
                    throw new ITCException("Invalide condition : " + Condition.ToString());
            }
        }

        public override string Where()
        {
            // Text is the first column name, the operator text from SQLConditionToString, then the
            // second column name; e.g. GREATER on A and B writes A's name, the operator, then B's
            // name.
            return SQLChamp.SqlNameChampText + ITCSQLMotClef.SQLConditionToString(Condition) + sqlChamp2.SqlNameChampText;
        }
        #endregion

		#region Constructor

		/// <summary>
		/// Both columns are taken from the same table.
		/// </summary>
		public ITCCompareColumnExpressionBuilder(SQLCondition condition, string table, string nameChamp, string nameChamp2)
            : this(condition, table, nameChamp, table, nameChamp2)
		{

		}

		public ITCCompareColumnExpressionBuilder(SQLCondition condition, string table, string nameChamp, string table2, string nameChamp2)
            : base(table, nameChamp)
		{
            // The check runs before the condition is stored, so an invalid operator stops
            // construction with ITCException.
            CheckCondition(condition);
            this.condition = condition;
            sqlChamp2 = new ITCSQLChamp(table2, nameChamp2);
		}

		#endregion

		#region property

        public SQLCondition Condition
		{
			get
			{
                return condition;
			}
            set
            {
                CheckCondition(value);
                condition = value;
            }
		}
		#endregion

        public override string ToString()
        {
            return Where();
        }

        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            // Both sides are columns, so there is nothing to bind.
            return NoParam;
        }
	}
}

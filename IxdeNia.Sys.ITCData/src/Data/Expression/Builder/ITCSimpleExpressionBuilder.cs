/*
 * Pairs a column with one non-null comparison value and renders the pair as column text, operator
 * text and value text. The constructors call the base overloads first, then InitVal, which rejects
 * null and picks a DbType from the value's runtime type. Subclasses only choose the operator,
 * through Condition. The value is written into the Where text itself, so Get_DBParametres returns
 * no parameters.
 */
namespace IxdeNia.Sys.ITCData.Data.Expression.Builder
{
    using System;
    using System.Data;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;


    /// <summary>
    /// Représente des outils permettant de composer des requêtes
    /// </summary>
    [Serializable]
    public abstract class ITCSimpleExpressionBuilder : ITCExpressionBuilder, IITCSimpleExpression
    {
        #region Constante
        /// <summary>
        /// Argument name that ITCArgNullException reports when the constructor value is null.
        /// </summary>
        private const string STR_Val = "val";
        #endregion

        #region Variable

        /// <summary>
        /// InitVal sets this from the initial value. The DbType setter can replace it, and the
        /// Valeur setter leaves it unchanged.
        /// </summary>
        private DbType _DbType;
        /// <summary>
        /// Valeur lié au champ
        /// </summary>
        private Object _Value;

        /// <summary>
        /// Obtient la condition à mettre dans le SQL
        /// </summary>
        public abstract SQLCondition Condition { get; }
        #endregion

        /// <summary>
        /// Initialise la valeur des attributs associés à la valeur
        /// </summary>
        private void InitVal(Object val)
        {
            // A null value is refused here, so IsNull is false right after construction. It can
            // only become true later, through the Valeur setter.
            if (val == null)
                throw new ITCArgNullException(STR_Val);

            //Valeur
            _Value = val;
            //DbType
            _DbType = TypeUtils.DefineDbType(_Value.GetType());
        }

        protected ITCSimpleExpressionBuilder(String table, String nameChamp, Object val)
            : base(table, nameChamp)
        {
            InitVal(val);
        }

        protected ITCSimpleExpressionBuilder(String table, String nameChamp, String aliasChamp, Object val)
            : base(table, nameChamp, aliasChamp)
        {
            InitVal(val);
        }

        protected ITCSimpleExpressionBuilder(String table, String aliasTable, String nameChamp, String aliasChamp, Object val)
            : base(table, aliasTable, nameChamp, aliasChamp)
        {
            InitVal(val);
        }

        protected ITCSimpleExpressionBuilder(ITCSQLChamp in_ChampSQL, Object _Val)
            : base(in_ChampSQL)
        {
            InitVal(_Val);
        }

        #region IITCSimpleCritere Membres

        /// <summary>
        /// True when the value is null or is something DBUtils.IsDBNull treats as a database null.
        /// GetValue uses it to return the default instead of casting.
        /// </summary>
        public bool IsNullOrDBNull
        {
            get { return this.IsNull || this.IsDBNull; }
        }

        public bool IsDBNull
        {
            get { return DBUtils.IsDBNull(_Value); }
        }

        public bool IsNull
        {
            get { return _Value == null; }
        }

        public T GetValue<T>()
        {
            return GetValue<T>(default(T));
        }
        public T GetValue<T>(T defaultValue)
        {
            if (IsNullOrDBNull)
                return defaultValue;
            
            try
            {
                // Casting from object unboxes, which needs the exact type for value types. A boxed
                // int read with GetValue<long> fails and is rethrown as ITCInvalidCastException,
                // while GetValue<int> succeeds.
                return (T)_Value;
            }
            catch (Exception ex)
            {
                throw new ITCInvalidCastException("TypeOf : " + typeof(T).FullName + " to " + _Value.GetType().FullName, ex);
            }

        }

        /// <summary>
        /// Obtient le DbType correspondant à la valeur
        /// </summary>
        public DbType DbType
        {
            get { return _DbType; }
            set { _DbType = value; }
        }

        /// <summary>
        /// Obtient la valeur associé au champ
        /// </summary>
        public Object Valeur
        {
            get { return _Value; }
            // Replacing the value here does not rerun InitVal. Null is accepted, and the DbType
            // stays the one derived from the first value.
            set { _Value = value; }
        }
        #endregion

        #region Method Override
        public override string ToString()
        {
            return Where();
        }
        #endregion

        #region IITCCritereDB Membres

        public override IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context)
        {
            // No parameters are produced, because Where embeds the formatted value directly in the
            // clause text.
            return ITCAbstractCritere.NoParam;
        }
        #endregion

        #region IITCCritereExpression Membres
        public override string Where()
        {
            // A builder made through the parameterless base constructor has no column, so it
            // renders as null instead of throwing.
            if (SQLChamp == null)
                return null;

            // The parts are joined in this order: column text, the SQL text of the condition, then
            // the value formatted by DBUtils.ToString with the stored DbType.
            return SQLChamp.SqlNameChampText + ITCSQLMotClef.SQLConditionToString(Condition) + DBUtils.ToString(_DbType, _Value, null);
        }
        #endregion

        #region Méthode privée
        private void CheckObject()
        {
            //On vérifie si la condition est prise en compte
            switch (this.Condition)
            {
                case SQLCondition.IN:
                case SQLCondition.NOTIN:
                case SQLCondition.BETWEEN:
                case SQLCondition.NOTBETWEEN:
                    throw new ITCException("Invalide condition : " + this.Condition.ToString());
                case SQLCondition.EQUAL:
                case SQLCondition.DIFF:
                case SQLCondition.GREATER:
                case SQLCondition.GREATEROREQUAL:
                case SQLCondition.LESS:
                case SQLCondition.LESSOREQUAL:
                case SQLCondition.LIKE:
                    break;
                default:
                    throw new ITCException("Condition inconnue : " + this.Condition.ToString());
            }
        }
        #endregion
    }
}

using System;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère de champ mappé compris entre deux valeurs : "Table.Champ BETWEEN @Param1 AND @Param2"
    /// </summary>
    [Serializable]
    public class ITCBetweenExpression : ITCMapChampExpression
    {
        private const string cst_SValue_GVal = "GVal";
        private const string cst_SValue_DVal = "DVal";

        [NonSerialized]
        private object _GVal;
        [NonSerialized]
        private object _DVal;

        /// <summary>
        /// Constructeur pour Serialisation
        /// </summary>
        protected ITCBetweenExpression(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_GValue">Valeur minimum</param>
        /// <param name="in_DValue">Valeur maximum</param>
        public ITCBetweenExpression(string in_NameForP, object in_GValue, object in_DValue) : base(in_NameForP)
        {
            _GVal = in_GValue;
            _DVal = in_DValue;
        }

        /// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param>
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_GValue">Valeur minimum</param>
        /// <param name="in_DValue">Valeur maximum</param>
        public ITCBetweenExpression(Type in_TypeMap, string in_NameForP, object in_GValue, object in_DValue) : base(in_TypeMap, in_NameForP)
        {
            _GVal = in_GValue;
            _DVal = in_DValue;
        }

        public override string ToString()
        {
            return Where();
        }

        public override string Where()
        {
            return ITCSQLMotClef.SQLConditionBetWeenToString(SQLNameChamp, SQLNameParam + "1", SQLNameParam + "2", false);
        }

        protected override IDbDataParameter[] DoDBParametres(ITCManagerDriver in_Context)
        {
            String paramName = this.SQLNameParam.Remove(0, 1);
            return new IDbDataParameter[]
            {
                in_Context.NewDataParameter(paramName + "1", MapChamp.DataType, _GVal ?? DBNull.Value),
                in_Context.NewDataParameter(paramName + "2", MapChamp.DataType, _DVal ?? DBNull.Value)
            };
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SetValueObject(info, cst_SValue_GVal, _GVal);
            SetValueObject(info, cst_SValue_DVal, _DVal);
        }

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
            _GVal = GetValue(MInfo, cst_SValue_GVal);
            _DVal = GetValue(MInfo, cst_SValue_DVal);
        }
    }
}

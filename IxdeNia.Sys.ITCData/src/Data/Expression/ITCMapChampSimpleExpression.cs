using System;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère de comparaison d'un champ mappé avec une valeur passée en paramètre :
    /// "Table.Champ condition @Param"
    /// </summary>
    [Serializable]
    public abstract class ITCMapChampSimpleExpression : ITCMapChampExpression
    {
        #region fields membres
        protected internal const string cst_SValue_Val = "Val";

        /// <summary>
        /// Valeur comparée
        /// </summary>
        [NonSerialized]
        private object _Val;
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur pour Serialisation
        /// </summary>
        protected ITCMapChampSimpleExpression(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        protected ITCMapChampSimpleExpression(string in_NameForP, object in_Valeur) : base(in_NameForP)
        {
            _Val = in_Valeur;
        }

        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        /// <param name="id">un nom de paramètre unique au sein de l'expression pour une classe</param>
        protected ITCMapChampSimpleExpression(string in_NameForP, object in_Valeur, int? id) : base(in_NameForP, id)
        {
            _Val = in_Valeur;
        }

        /// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param>
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        protected ITCMapChampSimpleExpression(Type in_TypeMap, string in_NameForP, object in_Valeur) : base(in_TypeMap, in_NameForP)
        {
            _Val = in_Valeur;
        }

        /// <param name="in_MapChamp">Champ à base d'expression</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        protected ITCMapChampSimpleExpression(IITCMapChamp in_MapChamp, object in_Valeur) : base(in_MapChamp)
        {
            _Val = in_Valeur;
        }

        /// <param name="in_MapClasse">Classe à utiliser dans l'expression</param>
        /// <param name="in_NameForP">Nom du champ dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        protected ITCMapChampSimpleExpression(ITCMapClasse in_MapClasse, string in_NameForP, object in_Valeur) : base(in_MapClasse, in_NameForP)
        {
            _Val = in_Valeur;
        }
        #endregion

        /// <summary>
        /// Valeur comparée
        /// </summary>
        public object Val
        {
            get { return _Val; }
        }

        /// <summary>
        /// Condition SQL de la comparaison
        /// </summary>
        protected abstract SQLCondition Condition { get; }

        /// <summary>
        /// SQL du critère
        /// </summary>
        public override string ToString()
        {
            return Where();
        }

        /// <summary>
        /// Critère de la forme d'une clause Where SQL : "Table.Champ = @Param"
        /// </summary>
        public override string Where()
        {
            return SQLNameChamp + ITCSQLMotClef.SQLConditionToString(Condition) + SQLNameParam;
        }

        /// <summary>
        /// Paramètre de la valeur, typé selon le champ mappé (DBNull pour null)
        /// </summary>
        protected override IDbDataParameter[] DoDBParametres(ITCManagerDriver in_Context)
        {
            // SQLNameParam carries the dialect prefix, which NewDataParameter adds again.
            String paramName = this.SQLNameParam.Remove(0, 1);
            return new IDbDataParameter[] { in_Context.NewDataParameter(paramName, MapChamp.DataType, _Val ?? DBNull.Value) };
        }

        #region surcharge
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SetValueObject(info, cst_SValue_Val, _Val);
        }

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
            _Val = GetValue(MInfo, cst_SValue_Val);
        }
        #endregion
    }
}

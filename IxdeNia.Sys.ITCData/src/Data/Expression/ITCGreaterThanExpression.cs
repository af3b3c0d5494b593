using System;
using System.Runtime.Serialization;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère de champ mappé et sa valeur comparée en supériorité stricte (&gt;)
    /// </summary>
    [Serializable]
    public class ITCGreaterThanExpression : ITCMapChampSimpleExpression
    {
        /// <summary>
        /// Constructeur pour Serialisation
        /// </summary>
        protected ITCGreaterThanExpression(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        public ITCGreaterThanExpression(string in_NameForP, object in_Valeur) : base(in_NameForP, in_Valeur) { }

        /// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param>
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        public ITCGreaterThanExpression(Type in_TypeMap, string in_NameForP, object in_Valeur) : base(in_TypeMap, in_NameForP, in_Valeur) { }

        /// <param name="in_MapChamp">Champ à base d'expression</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        public ITCGreaterThanExpression(IITCMapChamp in_MapChamp, object in_Valeur) : base(in_MapChamp, in_Valeur) { }

        /// <param name="in_MapClasse">Classe à utiliser dans l'expression</param>
        /// <param name="in_NameForP">Nom du champ dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur comparée</param>
        public ITCGreaterThanExpression(ITCMapClasse in_MapClasse, string in_NameForP, object in_Valeur) : base(in_MapClasse, in_NameForP, in_Valeur) { }

        /// <summary>
        /// Condition &gt;
        /// </summary>
        protected override SQLCondition Condition
        {
            get { return SQLCondition.GREATER; }
        }
    }
}

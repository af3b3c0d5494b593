using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;
using IxdeNia.Sys.ITCData.ManagerDrivers;
namespace IxdeNia.Sys.ITCData.Data.Expression 
{
    /// <summary>
	///  Critère (expression de comparaison) de champ mappé et sa valeur comparée en like 
    /// </summary>
    [Serializable]
    public  class ITCLikeExpression : ITCMapChampSimpleExpression
    {
        #region fields membres
	    private const string cst_SValue_MatchMode = "MatchMode";

	    /// <summary>
	    /// Written by GetObjectData and read back in OnDeserialization, as the value is.
	    /// </summary>
	    private ITCMatchMode _MatchMode;
        #endregion

        #region Constructeur

	    /// <summary>
	    /// Constructeur pour Serialisation
	    /// </summary>
	    /// <param name="info"></param>
	    /// <param name="context"></param>
	    protected ITCLikeExpression(SerializationInfo info, StreamingContext context):base(info,context){}

        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur à comparé</param>
	    /// <param name="in_MatchMode">mode de comparaison textuelle</param>
        public ITCLikeExpression(string in_NameForP, object in_Valeur, ITCMatchMode in_MatchMode) : base(in_NameForP,in_Valeur)
	    {
		    _MatchMode = in_MatchMode;
	    }
    
        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param> 
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        /// <param name="in_Valeur">Valeur à comparé</param>
		/// <param name="in_MatchMode">mode de comparaison textuelle</param>
        public ITCLikeExpression(Type in_TypeMap, string in_NameForP, object in_Valeur, ITCMatchMode in_MatchMode): base(in_TypeMap, in_NameForP,in_Valeur)
        {
	        _MatchMode = in_MatchMode;
		}

        /// <summary>
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_MapChamp">Champ à base d'expression</param> 
        /// <param name="in_Valeur">Valeur comparée</param> 
		/// <param name="in_MatchMode">mode de comparaison textuelle</param>
        public ITCLikeExpression(IITCMapChamp in_MapChamp, object in_Valeur, ITCMatchMode in_MatchMode): base(in_MapChamp,in_Valeur)
        {
			_MatchMode = in_MatchMode;
        }

        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_MapClasse">Classe à utiliser dans l'expression</param> 
        /// <param name="in_NameForP">Nom du champ ou de la collection(objet défini par l'attribut CollectionAttribute dans la classe mappée)</param>
        /// <param name="in_Valeur">Valeur comparée</param> 
		/// <param name="in_MatchMode">mode de comparaison textuelle</param>
	    public ITCLikeExpression(ITCMapClasse in_MapClasse, string in_NameForP, object in_Valeur, ITCMatchMode in_MatchMode) : base(in_MapClasse, in_NameForP,in_Valeur)
	    {
		    _MatchMode = in_MatchMode;
	    }

        #endregion
        #region Redefinition des actions autour de la valeur du critere
        /// <summary> 
        /// Transforme la liste tableau d'objet(valeur) en liste de paramétres externes OLEDb adapté à la clause
        /// de recherche du like SQL
        /// </summary>
        /// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
        /// <returns>Paramètres de Connexion OLEDb</returns>
        protected override IDbDataParameter[] DoDBParametres(ITCManagerDriver in_Context)
        {
			// Removes the first character, taken to be the prefix added by FormatSQLNameParam;
			// this requires that name to be at least one character long.
			String paramName =	this.SQLNameParam.Remove(0, 1);

			// The value is always sent as a string, with the match mode's pattern applied; a null
			// Val throws on ToString.
			var param = in_Context.NewDataParameter
				(paramName, DbType.String, this._MatchMode.ToMatchString(this.Val.ToString()));

            return new IDbDataParameter[] { param };
        }

        #endregion

        #region surcharge
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SetValueObject(info, cst_SValue_MatchMode, _MatchMode);
        }

        public override void OnDeserialization(object sender)
        {
            base.OnDeserialization(sender);
            _MatchMode = GetValue<ITCMatchMode>(MInfo, cst_SValue_MatchMode);
        }
        #endregion

        /// <summary> 
        /// Condition LIKE SQL facilitant la recherche textuelle
        /// </summary>
		protected override SQLCondition Condition 
		{ 
			// The parameter text holds the pattern, so the operator is LIKE rather than equality.
			get{ return SQLCondition.LIKE;} 
		}
    }
}

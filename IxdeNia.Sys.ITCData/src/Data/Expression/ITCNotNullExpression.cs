using System;
using System.Runtime.Serialization;
using System.Data;
using IxdeNia.Sys.ITCData.Data.GMap;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.ManagerDrivers;


namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
    /// Critère (expression de comparaison entre un nom de champ, propriété et une valeur) de champ mappé non null
    /// </summary>
    [Serializable]
    public class ITCNotNullExpression : ITCMapChampExpression
    {
#region fields membres
        
#endregion

        #region Constructeur


	    /// <summary>
	    /// Constructeur pour Serialisation
	    /// </summary>
	    /// <param name="info"></param>
	    /// <param name="context"></param>
	    protected ITCNotNullExpression(SerializationInfo info, StreamingContext context) : base(info,context) 
        {
	        
        }

        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        public  ITCNotNullExpression(string in_NameForP) : base(in_NameForP){}
        
        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_TypeMap">Type de la classe à utiliser dans l'expression</param> 
        /// <param name="in_NameForP">Nom du champs ou de la propriété dans la classe mappée</param>
        public ITCNotNullExpression(Type in_TypeMap, string in_NameForP) : base(in_TypeMap, in_NameForP) { }
        
        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary> 
        /// <param name="in_MapChamp">Champ à base d'expression</param> 
        public ITCNotNullExpression(GMap.Interfaces.IITCMapChamp in_MapChamp) : base(in_MapChamp) { }
        
        /// <summary> 
        /// Constructeur pour saisie d'expression en cas de serialisation personnalisée 
        /// </summary>
        /// <param name="in_MapClasse">Classe à utiliser dans l'expression</param> 
        /// <param name="in_NameForP">Nom du champ ou de la collection(objet défini par l'attribut CollectionAttribute dans la classe mappée)</param>
        public ITCNotNullExpression(ITCMapClasse in_MapClasse, string in_NameForP) : base(in_MapClasse, in_NameForP) { }
        #endregion
        
         /// <summary>
        /// Critère sous forme d'expression SQL
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return Where();
        }

        #region implémentation de IITCCriterion (ITCAbstractCriterion)

        /// <summary>
        /// Critère de la forme d'une clause Where SQL
        /// </summary>
        /// <returns></returns>
        public override string Where()
        { 
            // Needs no parameter, so DoDBParametres returns the shared empty array.
            return SQLNameChamp + " IS NOT NULL";
        }

         #endregion

        /// <summary>
        /// Création des paramétres en cas de besoin : aucun paramètre
        /// </summary>
        /// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
        /// <returns>Paramètres de Connexion OLEDb</returns>
        protected override IDbDataParameter[] DoDBParametres(ITCManagerDriver in_Context)
        {
	        // The shared empty array is returned instead of null, because logic expressions read
	        // Length on the result.
	        return ITCNotNullExpression.NoParam;
        }
	}
}

using System;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using System.Data;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.GMap.Utils;
using IxdeNia.Sys.ITCData.Data.Classes;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.Expression 
{
    /// <summary>
    /// Classe racine des critères et predicats : les conditions cohérentes autour d'un/des champs
    /// </summary>
    [Serializable]
    public abstract class ITCAbstractCritere:ITCObject,IITCCritere
    {
      /// <summary>
        /// Identifiant : Ecranisation SQL du généré du critère (ToString() sans l'alias de la table);
        /// </summary>
        public abstract string Identif { get; set; }

        /// <summary>
        /// Nom SQL du critère
        /// </summary>
        /// <returns>Nom SQL du critère</returns>
        public override abstract string ToString();

        /// <summary>
        /// Transforme une expression en liste de paramètres de connexion OLEDB de base de donnée en tenant compte du contexte
        /// rend un tableau de paramètre vide(aucun élément) s'il ne contient pas de paramètre mais jamais null
        /// </summary>
        /// <param name="in_MapClasse">Classe mappée à utiliser(le champ est déjà défini dans ce cas)</param>
        /// <param name="in_Context">Gestionnaire de base du contexte de la génération </param>
        /// <returns>Paramètres de Connexion OLEDb</returns>
        public abstract IDbDataParameter[] Get_DBParametres(IITCMapClasse in_MapClasse, ITCManagerDriver in_Context);

        /// <summary>Critère de la forme d'une clause Where SQL</summary>
        /// <returns></returns>
        public abstract string Where();


		/// <summary>
		/// Liste des paramètres vides
		/// </summary>
		public static IDbDataParameter[] NoParam = CollectionUtils.EmptyArray<IDbDataParameter>();
        #region opérateurs surchargés


        /// <summary>Sur-charge de l'opérateur "&" (ET) de deux expressions</summary>
        /// <remarks>
        ///  (X &gt; 1) AND (Z &gt; 1) devient X &gt; 1 AND Z &gt; 1
        /// </remarks>
        /// <param name="in_DC">Critère de droite "(Z &gt;1)"</param> 
        /// <param name="in_GC">Critère de Gauche "(X &gt;1)"</param> 
        /// <returns>Expression "(X &gt;1) AND (Z &gt;1)"</returns>
        public static ITCAbstractCritere operator &(ITCAbstractCritere in_GC, ITCAbstractCritere in_DC)
        {
            // The operator's left operand is passed as the constructor's "right" argument; Where
            // prints _GCritere first, so the resulting SQL reads "(right ... left)".
            return new ITCAndExpression(in_GC, in_DC);
        }

        /// <summary>Sur-charge de l'opérateur "|" (OU/OR) de deux expressions</summary>
        /// <param name="in_DC">Critère Droite</param> 
        /// <param name="in_GC">Critère Gauche</param> 
        /// <returns>Expression "(Critère Gauche) OR (Critère Droite)"</returns>
        public static ITCAbstractCritere operator |(ITCAbstractCritere in_GC, ITCAbstractCritere in_DC)
        {
            // Same argument swap as for &: in_GC becomes _DCritere and is printed second.
            return new ITCOrExpression(in_GC, in_DC);
        }

        /// <summary>Sur-charge de l'opérateur "!" (NOT) d'une expression</summary>
        /// <param name="in_Crit">Critère</param>
        /// <returns>Expression "NOT (Critère)"</returns>
        public static ITCAbstractCritere operator !(ITCAbstractCritere in_Crit)
        {
            return new ITCNotExpression(in_Crit);
        }
        #endregion

        /// <summary>sert pour les comparaison via ==</summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
	        // The hash depends on Identif, so a null Identif throws here, and changing Identif
	        // after the criterion is placed in a hash collection makes it impossible to find.
	        return Identif.GetHashCode();
        }

        public override bool Equals(object obj)
        {
	        var equal = base.Equals(obj);
			if (!equal)
			{
				var critere = obj as Interfaces.IITCCritere;
				if (critere != null)
				{
					// Equality is a case-insensitive match on identifiers, so different criteria
					// with the same Identif compare equal.
					equal = STRUtils.IdemTEXT(critere.Identif, Identif);
				}
			}
            return equal;
        }
    }
}

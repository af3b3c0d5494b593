using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Constantes;

namespace IxdeNia.Sys.ITCData.Data.Expression
{
    /// <summary>
	/// défini le mode de jointure de jeux de champ sous forme de tableau dont une collection de champ est décrite comme telle :
	///(de côté SQL est formaté comme suit "donnée"."champ") si elle n'est tiré dans une deuxième requête distincte
    /// afin de récupérer les différentes donnée pour éviter les duplications de données coté SQL pour la classe (les collections d'un coté et de l'autre du coté client) 
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public sealed class JunctionAttribute : ITCBaseAttribute
	{
        /// <summary>
        /// Défini si de nouvelle requête(seules les récupérations sont placé dans différente requête les écritures restent dans une seul requête)
        /// </summary>
        public readonly SQLOperateur TypeJunction;

		/// <summary>
		/// Créction d'une indication de définition de nouvelle requête SQL ou non(dans la commande originale)
		/// </summary>
		/// <param name="in_TypeJunction"></param>
		public JunctionAttribute(SQLOperateur in_TypeJunction)
        {
            // Set once; the attribute allows only one per class, but derived classes inherit it.
            TypeJunction = in_TypeJunction;
		}
	}
}

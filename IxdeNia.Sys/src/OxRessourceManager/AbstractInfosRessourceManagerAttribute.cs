using System;

namespace IxdeNia.Sys.OxRessourceManager
{
	
	/// <summary>
	/// Ajoute des informations liées aux ressources utilisées.
	/// </summary>
	public abstract class AbstractInfosRessourceManagerAttribute : ITCBaseAttribute
	{
		#region Constructeur

		/// <summary>
		/// Constructeur pour assembly.
		/// </summary>
		/// <param name="nameRessource">Chaine contenant le nom de la ressource.</param>
		/// <param name="typeIGetNameElementRessource">Type implémentant IGetNameElementRessource. A null si on veut la valeur par défaut.</param>
		/// <param name="TypeIGetNameElementRessource">IGetNameElementRessource.Type.</param>
		protected internal AbstractInfosRessourceManagerAttribute(string nameRessource, System.Type typeIGetNameElementRessource, Type TypeIGetNameElementRessource)
		{
		}

		/// <summary>
		/// Constructeur pour enum ou class.
		/// </summary>
		/// <param name="nameRessource">Chaine contenant le nom de la ressource.</param>
		/// <param name="type">Type auquel appartient l'énumération.</param>
		/// <param name="typeIGetNameElementRessource">Type implémentant IGetNameElementRessource. A null si on veut la valeur par défaut.</param>
		/// <param name="TypeIGetNameElementRessource">IGetNameElementRessource.Type.</param>
		protected internal AbstractInfosRessourceManagerAttribute( string nameRessource, Type type, System.Type typeIGetNameElementRessource, Type TypeIGetNameElementRessource)
		{
		}

		/// <summary>
		/// Constructeur pour assembly.
		/// </summary>
		/// <param name="nameRessource">Chaine contenant le nom de la ressource.</param>
		protected internal AbstractInfosRessourceManagerAttribute( string nameRessource )
		{
		}

		/// <summary>
		/// Constructeur pour enum ou class.
		/// </summary>
		/// <param name="nameRessource">Chaine contenant le nom de la ressource.</param>
		/// <param name="type">Type auquel appartient l'énumération.</param>
		protected internal AbstractInfosRessourceManagerAttribute( string nameRessource, Type type )
		{
		}
	#endregion
	}
}

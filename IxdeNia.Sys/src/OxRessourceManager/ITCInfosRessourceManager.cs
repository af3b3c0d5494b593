using System;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.OxRessourceManager;

namespace IxdeNia.Sys.OxRessourceManager
{
	/// <summary>
	/// Gère une ressource.
	/// </summary>
	/// <include file="Doc/Doc.xml" path="Doc/OBVITIX/OxRessourceManager" />
	sealed internal class ITCInfosRessourceManager : IITCInfosRessourceManager
	{
		#region Chaines constantes

		/// <summary>
		/// Format for ToString: base name, a dash, then the assembly full name.
		/// </summary>
		const string STR_ToString = "{0}-{1}";

		#endregion

		/// <summary>
		/// Created once in the constructor and shared by all GetString calls on this instance.
		/// </summary>
		private System.Resources.ResourceManager resourceMan;
		private System.Reflection.Assembly assemblyRessource;

		#region Propriétés

		/// <summary>
		/// Assembly qui contient les ressources.
		/// </summary>
		public System.Reflection.Assembly AssemblyRessource
		{	get{return assemblyRessource;} }

		/// <summary>
		/// Gestionnaire de ressources.
		/// </summary>
		public System.Resources.ResourceManager ResourceMan
		{ get {return resourceMan;} }

		#endregion

		#region Constructeur

		/// <summary>
		/// Initialiser une nouvelle instance du gestionnaire de ressources, en utilisant les individus fournis.
		/// </summary>
		/// <param name="nameRessource">Nom du fichier ressources sans extension ils prendront l'extension .resources dans l'assembly</param>
		/// <param name="type">Type </param>
		public ITCInfosRessourceManager( string nameRessource, System.Type type ) : this( nameRessource, type.Assembly )
		{}

		/// <summary>
		/// Initialiser une nouvelle instance du gestionnaire de ressources, en utilisant les individus fournis.
		/// </summary>
		/// <param name="nameRessource">Nom du fichier ressources sans extension ils prendront l'extension .resources dans l'assembly</param>
		/// <param name="assemblyRessource">
		/// Instance de la classe <see cref="System.Reflection.Assembly"/> à partir de laquelle 
		/// la ressource est chargée.
		/// Si le paramètre <paramref name="assemblyRessource"/> est nul, le répertoire de base de l'application actuelle 
		/// est ausculté pour des ressources satellites.
		/// </param>
		public ITCInfosRessourceManager( string nameRessource, System.Reflection.Assembly assemblyRessource )
		{
			// Resources are looked up as nameRessource plus ".resources" in the given assembly. A
			// null assembly makes ResourceManager probe the application base directory.
			this.resourceMan = new System.Resources.ResourceManager( nameRessource, assemblyRessource );
			// ToString dereferences this field, so a null assembly makes ToString and GetHashCode
			// throw.
			this.assemblyRessource = assemblyRessource;
		}

		#endregion
		
		#region Surcharge des fonctionalitées de base du Framework .Net

		/// <summary>
		/// Récupérer une chaine correspondant à un nom.
		/// </summary>
		/// <param name="name">Nom recherché.</param>
		/// <returns>La chaine correspondante.</returns>
		public string GetString( string name )
		{	return resourceMan.GetString( name );	}

		/// <summary>
		/// Convertir en chaine.
		/// </summary>
		/// <returns>Chaine correspondant à l'instance.</returns>
		public override string ToString()
		{	return string.Format( ITCInfosRessourceManager.STR_ToString, resourceMan.BaseName, assemblyRessource.FullName );	}
		
		/// <summary>
		/// Récupérer le code de hashage (généré à partir de ToString).
		/// </summary>
		/// <returns>Code de hashage.</returns>
		public override int GetHashCode()
		{	return ToString().GetHashCode();	}

		#endregion
	}
}

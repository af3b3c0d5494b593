#region Using directives

using System.Collections.Specialized;

#endregion Using directives

namespace IxdeNia.Sys.Config {
	/// <summary>
	/// Indirection over application configuration so callers do not read the config file directly.
	/// </summary>
	public interface IWrapperConfigManager {

		#region Methodes

		/// <summary>
		/// Returns the raw section object; the caller casts it to the section type it expects.
		/// </summary>
		object GetApplicationSection(string in_Section);


		#endregion Methodes

		/// <summary>
		/// Récupèrer la chaine de connexion
		/// </summary>
		object ConnectionStrings { get; }

		/// <summary>
		/// Les settings de l'application.
		/// </summary>
		NameValueCollection AppSettings { get; }
	}
}

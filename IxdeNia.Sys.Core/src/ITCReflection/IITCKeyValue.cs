#region Using directives


using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ITCReflection {
	/// <summary>
	/// Interface/Contrat définissant une paire clé/valeur.
	/// </summary>
	public interface IITCKeyValue : IITCIdInstance<string, IITCKeyValue> {

		#region Propriétées

		/// <summary>
		/// Obtient la valeur de la paire.
		/// </summary>
		object Value { get; }

		#endregion Propriétées
	}

}	// IxdeNia.Sys.ITCReflection

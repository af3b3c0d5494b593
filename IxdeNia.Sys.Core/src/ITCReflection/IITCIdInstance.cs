#region Using directives

using System;

using IxdeNia.Sys.Interfaces;

#endregion Using directives

namespace IxdeNia.Sys.ITCReflection {
	/// <summary>
	/// Non-generic form used where the key type is unknown; Id is boxed as object.
	/// </summary>
	public interface IITCIdInstance : IDisposable, IITCEquatable, IComparable {

		#region Propriétées

		/// <summary>
		/// Obtient la référence qui identifie cet objet.
		/// </summary>
		object Id { get; }
		/// <summary>
		/// False while Id has not been assigned, so comparisons on Id are not meaningful yet.
		/// </summary>
		bool IdDefined { get; }

		#endregion Propriétées

	}

	/// <summary>
	/// Interface pour identifier une ou plusieur instance du programme
	/// </summary>
	/// <typeparam name="Key"></typeparam>
	/// <typeparam name="IT"></typeparam>
	public interface IITCIdInstance<Key, IT> : IDisposable, IITCEquatable, IComparable, IEquatable<IT>, IComparable<IT>
		where IT : IITCIdInstance<Key, IT> {

		#region Propriétées

		/// <summary>
		/// Obtient la référence qui identifie cet objet.
		/// </summary>
		Key Id { get; }

		#endregion Propriétées

	}
}	// IxdeNia.Sys.ITCReflection

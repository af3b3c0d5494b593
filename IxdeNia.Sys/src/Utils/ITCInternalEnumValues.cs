using System;

namespace IxdeNia.Sys.Utils
{
	#region ITCInternalEnumValues

	/// <summary>
	/// Enum value list used by ITCEnumConverter to look up members by label or by value.
	/// </summary>
	internal sealed class ITCInternalEnumValues : ITCAbsttractEnumValues<System.Enum, ITCEnumInformation>
	{
		#region ctor

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ITCInternalEnumValues"/>.
		/// </summary>
		/// <param name="typeOfEnum">The type of enum.</param>
		internal ITCInternalEnumValues(Type typeOfEnum)
			: base(typeOfEnum)
		{ }

		#endregion
	}

	#endregion
}

#region Usings

using System;

using IxdeNia.Sys;

#endregion

namespace IxdeNia.Sys.Utils
{
	#region EnumDescriptionAttribute

	/// <summary>
	/// Description text read by the default description provider; it is ignored on enums marked
	/// with Flags.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class EnumDescriptionAttribute : ITCBaseAttribute
	{
		private string _Description;

		#region Description

		public string Description
		{
			get { return _Description; }
		}

		#endregion

		#region Ctor

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumDescriptionAttribute"/>.
		/// </summary>
		/// <param name="in_Description">La description.</param>
		public EnumDescriptionAttribute(string in_Description)
		{
			_Description = in_Description;
		}

		#endregion
	}

	#endregion

	#region EnumLibelleAttribute

	/// <summary>
	/// Display label read by the default label provider; when it is absent, the member is formatted
	/// with "F".
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
	public sealed class EnumLibelleAttribute : ITCBaseAttribute
	{
		private string _Libelle;

		#region Libelle

		public string Libelle
		{
			get { return _Libelle; }
		}

		#endregion

		#region Ctor

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumLibelleAttribute"/>.
		/// </summary>
		/// <param name="in_Libelle">Le libelle.</param>
		public EnumLibelleAttribute(string in_Libelle)
		{
			_Libelle = in_Libelle;
		}

		#endregion
	}

	#endregion

	#region EnumProviderDescriptionAttribute

	/// <summary>
	/// Placed on an enum type; this overrides the default description provider for that enum.
	/// </summary>
	[AttributeUsage(AttributeTargets.Enum, AllowMultiple = false, Inherited = false)]
	public sealed class EnumProviderDescriptionAttribute : AbstratEnumProviderAttribute
	{
		#region Constructeurs

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderDescriptionAttribute"/>.
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		public EnumProviderDescriptionAttribute(string in_FullNameType) : base(in_FullNameType)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderDescriptionAttribute"/>.
		/// </summary>
		/// <param name="in_FullNameType">le Litteral completion qualifier du type du provider</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> [in_ ignore case].</param>
		public EnumProviderDescriptionAttribute(string in_FullNameType, bool in_IgnoreCase)
			: base(in_FullNameType, in_IgnoreCase)
		{ }

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="EnumProviderDescriptionAttribute"/>.
		/// </summary>
		/// <param name="in_TypeProvider">Le type du provider</param>
		public EnumProviderDescriptionAttribute(System.Type in_TypeProvider)
			: base(in_TypeProvider)
		{ }

		#endregion
		
		/// <summary>
		/// Exceptions the invalide provider.
		/// </summary>
		/// <param name="in_Message">The in_ message.</param>
		/// <returns></returns>
		protected internal override Exception ExceptionInvalideProvider(string in_Message)
		{
			return new InvalideTypeEnumProviderDescriptionAttributeException(in_Message);
		}
	}

	#endregion
}

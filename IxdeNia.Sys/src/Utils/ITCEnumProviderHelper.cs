#region Usings

using System;
using System.Reflection;
using System.ComponentModel;
using System.Security.Permissions;

using IxdeNia.Sys;

#endregion

namespace IxdeNia.Sys.Utils
{
	#region ITCAbstractProviderEnum

	/// <summary>
	/// Base class for providers; by default a value is convertible only when it is defined in the
	/// enum.
	/// </summary>
	internal abstract class ITCAbstractProviderEnum : IITCProviderEnum
	{
		#region ctor

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ITCAbstractProviderEnum"/>.
		/// </summary>
		protected ITCAbstractProviderEnum()
		{ }

		#endregion

		#region ConvertTo

		/// <summary>
		/// Convertir in_Value en Description
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>La description</returns>
		public abstract string ConvertTo(Type in_TypeEnum, object in_Value);

		#endregion

		/// <summary>
		/// Renvoi <see lang="true"/> si in_Value est une valeur de in_TypeEnum
		/// </summary>
		/// <param name="in_EnumType">Le type d'enum</param>
		/// <param name="in_Value">La valeur dans in_EnumType</param>
		/// <returns><see lang="true"/> si in_Value est une valeur de in_TypeEnum, sinon <see lang="false"/></returns>
		public virtual bool IsValide(Type in_EnumType, object in_Value)
		{
			return EnumUtils.IsEnumDefinie(in_EnumType, in_Value);
		}
	}

	#endregion

	#region ITCProviderEnumDescription

	/// <summary>
	/// Returns an empty string for Flags enums and for members with no EnumDescriptionAttribute; it
	/// never returns null.
	/// </summary>
	internal sealed class ITCProviderEnumDescription : ITCAbstractProviderEnum
	{
		#region ConvertTo

		/// <summary>
		/// Convertir in_Value en Description
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>La description</returns>
		public override string ConvertTo(Type in_TypeEnum, object in_Value)
		{
			// -- Flags
			if (!CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<System.FlagsAttribute, System.Type>(in_TypeEnum, false)))
			{
				// Le name
				string sName = Enum.GetName(in_TypeEnum, in_Value);

				// ce recupère le libelle de l'instance (Attribut public)
				EnumDescriptionAttribute[] oAttArray = StandardAttributeUtils.GetCustomAttributes<EnumDescriptionAttribute, MemberInfo>(in_TypeEnum.GetField(sName), false);

				// verifie validité
				if (CollectionUtils.IsElementArray(oAttArray))
				{
					// un libelle trouver retourne
					return oAttArray[0].Description;
				}
			}

			// aucune Description
			return string.Empty;
		}

		#endregion
	}

	#endregion

	#region ITCProviderEnumLibelle

	internal sealed class ITCProviderEnumLibelle : ITCAbstractProviderEnum
	{
		#region ConvertTo

		/// <summary>
		/// Convertir in_Value en Libelle
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>Le Libelle</returns>
		public override string ConvertTo(Type in_TypeEnum, object in_Value)
		{
			// -- Flags
			if (!CollectionUtils.IsElementArray(StandardAttributeUtils.GetCustomAttributes<System.FlagsAttribute, System.Type>(in_TypeEnum, false)))
			{
				// Le name
				string sName = Enum.GetName(in_TypeEnum, in_Value);

				// ce recupère le libelle de l'instance (Attribut public)
				EnumLibelleAttribute[] oAttArray = StandardAttributeUtils.GetCustomAttributes<EnumLibelleAttribute, MemberInfo>(in_TypeEnum.GetField(sName), false);

				// verifie validité
				if (CollectionUtils.IsElementArray(oAttArray))
				{
					// un libelle trouver retourne
					return oAttArray[0].Libelle;
				}

				// pas de libelle personnalisé converti
				return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.F, true);
			}
			// Flags enums skip the attribute lookup; a combined value such as 3 is formatted by
			// "G" as comma-separated names.
			return EnumUtils.EnumToString(in_TypeEnum, in_Value, FormatStringEnum.G, true);
		}

		#endregion
	}

	#endregion

	#region ITCProviderEnumName

	/// <summary>
	/// Builds "Namespace.Enum.Member"; for an undefined value Enum.GetName returns null, which
	/// leaves the member part empty.
	/// </summary>
	internal sealed class ITCProviderEnumName : ITCAbstractProviderEnum
	{
		#region consttant

		private const string cst_TemplateName = "{0}.{1}";

		#endregion

		#region ConvertTo

		/// <summary>
		/// Convertir in_Value en Name
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>Le Libelle</returns>
		public override string ConvertTo(Type in_TypeEnum, object in_Value)
		{
			return STRUtils.Format(cst_TemplateName, in_TypeEnum.FullName, Enum.GetName(in_TypeEnum, in_Value));
		}

		#endregion
	}

	#endregion

}

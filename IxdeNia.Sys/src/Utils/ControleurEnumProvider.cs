#region Usings

using System;

using IxdeNia.Sys.Utils.Classes;

#endregion

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Chooses, for each enum type, either the provider named in an attribute on that type or one
	/// of the shared default providers.
	/// </summary>
	internal static class ControleurEnumProvider
	{
		#region variable

		private static IITCProviderEnum _ProviderEnumName;
		private static IITCProviderEnum _ProviderEnumLibelle;
		private static IITCProviderEnum _ProviderEnumDescription;

		#endregion

		#region CTOR

		/// <summary>
		/// Initialise une nouvelle instance de la <see cref="ControleurEnumProvider"/> classe.
		/// </summary>
		static ControleurEnumProvider()
		{
			// The default providers hold no state, so a single instance of each is shared by all
			// callers.
			_ProviderEnumName = new ITCProviderEnumName();
			_ProviderEnumLibelle = new ITCProviderEnumLibelle();
			_ProviderEnumDescription = new ITCProviderEnumDescription();
		}

		#endregion

		#region GetProvider

		/// <summary>
		/// Recupère le provider
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Defaut">Le provider par défaut</param>
		/// <returns>Le provider</returns>
		private static IITCProviderEnum GetProvider<T>(Type in_TypeEnum, IITCProviderEnum in_Defaut) where T : AbstratEnumProviderAttribute
		{
			// ce recupère le libelle de l'instance (Attribut public)
			T[] oAttArray = StandardAttributeUtils.GetCustomAttributes<T, System.Type>(in_TypeEnum, false);

			// verifie validité
			if (CollectionUtils.IsElementArray(oAttArray))
			{
				// le premier attribut
				return oAttArray[0].NewProvider();
			}

			// par defaut
			return in_Defaut;
		}

		#endregion

		#region CheckValeurEnum

		/// <summary>
		/// Checks the valeur enum.
		/// </summary>
		/// <param name="in_TypeEnum">The in_ type enum.</param>
		/// <param name="in_Value">The in_ value.</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> [in_ verif valeur].</param>
		private static void CheckValeurEnum(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			// With in_VerifValeur false, an undefined value goes on to IsValide, which makes the
			// result null and stops short of throwing.
			if (in_VerifValeur && !EnumUtils.IsEnumDefinie(in_TypeEnum, in_Value))
			{
				string sValue = "null";
				if (in_Value != null)
				{
					sValue = in_Value.ToString();
				}
				// Replaces an empty ToString result so that the exception message never shows an
				// empty pair of quotes.
				if (STRUtils.IsEmpty(sValue))
				{
					sValue = "Empty";
				}
				throw new ControleurEnumProviderException("in_Value '" + sValue + "' n'est pas définie par " + in_TypeEnum.FullName);
			}
		}

		#endregion

		/// <summary>
		/// Load attribut
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum</param>
		/// <param name="in_Value">La valeur de l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un converssion</returns>
		internal static string EnumToProvider(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur, IITCProviderEnum in_Provider)
		{
			// verification
			CheckValeurEnum(in_TypeEnum, in_Value, in_VerifValeur);

			// charge un attribut
			if (in_Provider.IsValide(in_TypeEnum, in_Value))
			{
				// le provider converti
				return in_Provider.ConvertTo(in_TypeEnum, in_Value);
			}

			// retourne null
			return null;
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Lbelle
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		internal static string EnumToLibelle(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			// GetProvider constructs a new attribute provider on every call; enums without the
			// attribute use the shared default.
			return EnumToProvider(in_TypeEnum, in_Value, in_VerifValeur, GetProvider<EnumProviderLibelleAttribute>(in_TypeEnum, _ProviderEnumLibelle));
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Description
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		internal static string EnumToDescription(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			return EnumToProvider(in_TypeEnum, in_Value, in_VerifValeur, GetProvider<EnumProviderDescriptionAttribute>(in_TypeEnum, _ProviderEnumDescription));
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Name
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		internal static string EnumToName(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			return EnumToProvider(in_TypeEnum, in_Value, in_VerifValeur, GetProvider<EnumProviderNameAttribute>(in_TypeEnum, _ProviderEnumName));
		}
	}
}

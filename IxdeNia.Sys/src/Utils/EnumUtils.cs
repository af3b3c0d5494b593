using System;
using System.Xml.Serialization;

using IxdeNia.Sys.Utils.Classes;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Enum helpers: text parsing and formatting, definedness checks, and label, description and
	/// name lookup delegated to ControleurEnumProvider.
	/// </summary>
	public static class EnumUtils
	{
		#region Constantes

		/// <summary>
		/// Standard Enum.Format codes: D decimal, G name, X hexadecimal, F flag names.
		/// </summary>
		public const string FrmtSerialiseEnum_D = "D";

		public const string FrmtSerialiseEnum_G = "G";

		public const string FrmtSerialiseEnum_X = "X";

		public const string FrmtSerialiseEnum_F = "F";

		#region private const

		private const string STR_FormatSerialiseEnumToString = "FormatSerialiseEnumToString";

		private const string STR_EnumToString = "EnumToString";

		private const string STR_ObjectToEnum = "ObjectToEnum";

		#endregion

		#endregion

		#region Constructeurs

		/// <summary>
		/// Initializes the <see cref="EnumUtils"/> class.
		/// </summary>
		static EnumUtils()
		{ }

		#endregion

		#region Méthodes

		#region Static

		#region EnumToLibelle

		/// <summary>
		/// Lanceur lors de la coversion de l'enum en Lbelle
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToLibelle(System.Type in_TypeEnum, object in_Value)
		{
			return EnumToLibelle(in_TypeEnum, in_Value, true);
		}

		/// <summary>
		/// Lanceur lors de la coversion de l'enum en Description
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToDescription(System.Type in_TypeEnum, object in_Value)
		{
			return EnumToDescription(in_TypeEnum, in_Value, true);
		}

		/// <summary>
		/// Lanceur lors de la coversion de l'enum en Name
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToName(System.Type in_TypeEnum, object in_Value)
		{
			return EnumToName(in_TypeEnum, in_Value, true);
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Lbelle
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToLibelle(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			return ControleurEnumProvider.EnumToLibelle(in_TypeEnum, in_Value, in_VerifValeur);
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Description
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToDescription(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			return ControleurEnumProvider.EnumToDescription(in_TypeEnum, in_Value, in_VerifValeur);
		}

		/// <summary>
		/// Lancer lors de la coversion de l'enum en Name
		/// </summary>
		/// <param name="in_TypeEnum">Le type de l'enum </param>
		/// <param name="in_Value">La valeur dans l'enum</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur dans in_Value.</param>
		/// <returns>Retourne un libelle ou null si le libelle n'a pas été trouver</returns>
		public static string EnumToName(System.Type in_TypeEnum, object in_Value, bool in_VerifValeur)
		{
			return ControleurEnumProvider.EnumToName(in_TypeEnum, in_Value, in_VerifValeur);
		}

		#endregion

		#region FormatSerialiseEnumToString

		/// <summary>
		/// Retourne une string à partir d'une enum [FormatStringEnum]
		/// </summary>
		/// <param name="in_ModeFormatSerialise">In_ModeFormatSerialise.</param>
		/// <returns></returns>
		public static string FormatSerialiseEnumToString(FormatStringEnum in_ModeFormatSerialise)
		{
			// Maps FormatStringEnum to its format code; any value outside the four cases, such as
			// an integer cast to the enum, throws TypeUtilsException.
			switch (in_ModeFormatSerialise)
			{
				case FormatStringEnum.G:
					return FrmtSerialiseEnum_G;
				case FormatStringEnum.X:
					return FrmtSerialiseEnum_X;
				case FormatStringEnum.D:
					return FrmtSerialiseEnum_D;
				case FormatStringEnum.F:
					return FrmtSerialiseEnum_F;
				default:
					throw new TypeUtilsException(STR_FormatSerialiseEnumToString, "La valeur de in_ModeFormatSerialise n'est pas définie par FormatStringEnum : " + in_ModeFormatSerialise.ToString());
			}
		}

		#endregion

		#region IsEnumDefinie

		/// <summary>
		/// Retourne vrai s 'il la valeur est définie par le type
		/// l'exeption :
		/// TypeUtilsException si le
		/// </summary>
		/// <param name="in_TypeEnum">In_ enum.</param>
		/// <param name="in_ValueEnum">The in_ value enum.</param>
		/// <returns></returns>
		public static bool IsEnumDefinie(Type in_TypeEnum, object in_ValueEnum)
		{
			try
			{
				// Enum.IsDefined throws on a null type, a non-enum type, or a value of the wrong
				// underlying type; the catch only rewraps that failure with a clearer message.
				return Enum.IsDefined(in_TypeEnum, in_ValueEnum);
			}
			catch (Exception oEx)
			{
				if (in_TypeEnum == null)
				{
					throw new TypeUtilsException("IsEnumDefinie", "In_TypeEnum à null", oEx);
				}
				if (!in_TypeEnum.IsEnum)
				{
					throw new TypeUtilsException("IsEnumDefinie", in_TypeEnum.FullName + " n'est pas un type Enum", oEx);
				}
				throw new TypeUtilsException("IsEnumDefinie", "Erreur inconnue", oEx);
			}
		}

		/// <summary>
		/// Retourne vrai s'il la valeur est définie par le type.
		/// l'exeption :
		/// TypeUtilsException si le in_TypeEnum est nul
		/// TypeUtilsException si le in_TypeEnum n'est pas de type Enum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_ValueEnum">The in_ value enum.</param>
		/// <returns></returns>
		public static bool IsEnumDefinie<T>(object in_ValueEnum)
		{
			return IsEnumDefinie(typeof(T), in_ValueEnum);
		}

		#endregion

		#region StringToEnum

		#region StringToEnum<T>

		/// <summary>
		/// Converti la chaine réalisant une recherche insencible à la casse
		/// verifie que la valeur de retour fait partie de l'enum de retour
		/// l'exeption :
		/// TypeUtilsException si in_Value est nul
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_TypeEnum n'est pas de type Enum
		/// TypeUtilsException si in_Value n'est pas définie par in_TypeEnum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_Value">In_ value.</param>
		/// <returns></returns>
		public static T StringToEnum<T>(string in_Value)
		{
			return StringToEnum<T>(in_Value, true, true);
		}

		/// <summary>
		/// Converti la chaine réalisant une recherche insencible à la casse
		/// l'exeption :
		/// TypeUtilsException si in_Value est nul
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_TypeEnum n'est pas de type Enum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_Value">in_Value.</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur.</param>
		/// <returns></returns>
		public static T StringToEnum<T>(string in_Value, bool in_VerifValeur)
		{
			return StringToEnum<T>(in_Value, true, in_VerifValeur);
		}

		/// <summary>
		/// Converti la chaine réalisant une recherche insencible à la casse
		/// verifie que la valeur de retour fait partie de l'enum de retour
		/// l'exeption :
		/// TypeUtilsException si in_Value est nul
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_TypeEnum n'est pas de type Enum
		/// TypeUtilsException si in_Value n'est pas définie par in_TypeEnum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_Value">in_Value.</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> verifie la caset de in_Value.</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur.</param>
		/// <returns></returns>
		public static T StringToEnum<T>(string in_Value, bool in_IgnoreCase, bool in_VerifValeur)
		{
			return (T)StringToEnum(typeof(T), in_Value, in_IgnoreCase, in_VerifValeur);
		}

		#endregion

		#region StringToEnum

		/// <summary>
		/// Converti la chaine réalisant une recherche insencible à la casse
		/// verifie que la valeur de retour fait partie de l'enum de retour
		/// l'exeption :
		/// TypeUtilsException si in_Value est nul
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_TypeEnum n'est pas de type Enum
		/// TypeUtilsException si in_Value n'est pas définie par in_TypeEnum
		/// </summary>
		/// <param name="in_TypeEnum">In_ enum.</param>
		/// <param name="in_Value">In_ value.</param>
		/// <returns></returns>
		public static object StringToEnum(System.Type in_TypeEnum, string in_Value, bool in_VerifValeur)
		{
			return StringToEnum(in_TypeEnum, in_Value, true, in_VerifValeur);
		}

		/// <summary>
		/// Converti la chaine
		/// l'exeption :
		/// TypeUtilsException si in_Value est nul
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_TypeEnum n'est pas de type Enum
		/// TypeUtilsException si in_Value n'est pas définie par in_TypeEnum
		/// </summary>
		/// <param name="in_TypeEnum">In_ enum.</param>
		/// <param name="in_Value">in_Value.</param>
		/// <param name="in_IgnoreCase">if set to <c>true</c> verifie la caset de in_Value.</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> verifie la valeur.</param>
		/// <returns></returns>
		public static object StringToEnum(System.Type in_TypeEnum, string in_Value, bool in_IgnoreCase, bool in_VerifValeur)
		{
			try
			{
				if (in_VerifValeur)
				{
					// Parse accepts numeric text such as "42" even when 42 is not a member, so the
					// definedness check is the only thing that rejects it.
					object oValueInEnum = Enum.Parse(in_TypeEnum, in_Value, in_IgnoreCase);
					if (IsEnumDefinie(in_TypeEnum, oValueInEnum))
					{
						return oValueInEnum;
					}
					throw new TypeUtilsException("StringToEnum", "in_Value n'est pas définie par " + in_TypeEnum.FullName);
				}
				else
				{
					return Enum.Parse(in_TypeEnum, in_Value, in_IgnoreCase);
				}
			}
			catch (TypeUtilsException oTUEx)
			{
				// Rethrown as is so that this class's own exceptions are not rewrapped as "Erreur
				// de conversion" by the general catch below.
				throw oTUEx;
			}
			catch (Exception oEx)
			{
				// The order of these tests sets which message the caller sees; an empty or null
				// in_Value is reported first, even when the type is also invalid.
				if (STRUtils.IsNullOrEmpty(in_Value))
				{
					throw new TypeUtilsException("StringToEnum", "in_Value à null", oEx);
				}
				if (in_TypeEnum == null)
				{
					throw new TypeUtilsException("StringToEnum", "in_TypeEnum à null", oEx);
				}
				if (!in_TypeEnum.IsEnum)
				{
					throw new TypeUtilsException("StringToEnum", "in_TypeEnum n'est pas un type énuméré", oEx);
				}
				throw new TypeUtilsException("StringToEnum", "Erreur de conversion", oEx);
			}
		}

		#endregion

		#endregion

		#region EnumToString

		/// <summary>
		/// Converti la Valeur de l'Enum en string
		/// l'exeption :
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_ValueEnum n'est pas définie par in_TypeEnum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_ValueEnum">In_ value enum.</param>
		/// <param name="in_ModeFormatSerialise">In_ mode format serialise.</param>
		/// <returns></returns>
		public static string EnumToString<T>(object in_ValueEnum, FormatStringEnum in_ModeFormatSerialise, bool in_VerifValeur)
		{
			return EnumToString(typeof(T), in_ValueEnum, in_ModeFormatSerialise, in_VerifValeur);
		}

		/// <summary>
		/// Converti la Valeur de l'Enum en string
		/// l'exeption :
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_ValueEnum n'est pas définie par in_TypeEnum
		/// </summary>
		/// <typeparam name="T">Type Enum</typeparam>
		/// <param name="in_ValueEnum">In_ value enum.</param>
		/// <param name="in_ModeFormatSerialise">In_ mode format serialise.</param>
		/// <returns></returns>
		public static string EnumToString<T>(object in_ValueEnum, FormatStringEnum in_ModeFormatSerialise)
		{
			return EnumToString(typeof(T), in_ValueEnum, in_ModeFormatSerialise, true);
		}

		/// <summary>
		/// Converti la Valeur de l'Enum en string
		/// l'exeption :
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_ValueEnum n'est pas définie par in_TypeEnum
		/// </summary>
		/// <param name="in_TypeEnum">In_ enum.</param>
		/// <param name="in_ValueEnum">In_ value enum.</param>
		/// <param name="in_ModeFormatSerialise">In_ mode format serialise.</param>
		/// <returns></returns>
		public static string EnumToString(System.Type in_TypeEnum, object in_ValueEnum, FormatStringEnum in_ModeFormatSerialise)
		{
			return EnumToString(in_TypeEnum, in_ValueEnum, in_ModeFormatSerialise, true);
		}

		/// <summary>
		/// Converti la Valeur de l'Enum en string.
		/// l'exeption :
		/// TypeUtilsException si in_TypeEnum est nul
		/// TypeUtilsException si in_ValueEnum n'est pas définie par in_TypeEnum
		/// </summary>
		/// <param name="in_TypeEnum">In_ enum.</param>
		/// <param name="in_ValueEnum">In_ value enum.</param>
		/// <param name="in_ModeFormatSerialise">In_ mode format serialise.</param>
		/// <param name="in_VerifValeur">if set to <c>true</c> [in_ verif valeur].</param>
		/// <returns>
		/// valeur de l'enum
		/// </returns>
		public static string EnumToString(System.Type in_TypeEnum, object in_ValueEnum, FormatStringEnum in_ModeFormatSerialise, bool in_VerifValeur)
		{
			// Runs before the try, so an unknown format mode escapes with its own
			// TypeUtilsException and not the generic conversion message.
			string sFormat = FormatSerialiseEnumToString(in_ModeFormatSerialise);
			try
			{
				// A null in_TypeEnum throws NullReferenceException here, which the general catch
				// turns into the "in_TypeEnum à null" error.
				if (in_TypeEnum.IsEnum)
				{
					if (in_VerifValeur)
					{
						if (IsEnumDefinie(in_TypeEnum, in_ValueEnum))
						{
							return Enum.Format(in_TypeEnum, in_ValueEnum, sFormat);
						}
						else
						{
							throw new TypeUtilsException(STR_EnumToString, "in_ValueEnum n'est pas définie par " + in_TypeEnum.FullName);
						}
					}
					else
					{
						return Enum.Format(in_TypeEnum, in_ValueEnum, sFormat);
					}
				}
				else
				{
					throw new TypeUtilsException(STR_EnumToString, "in_ValueEnum n'est pas une valeur enumérée");
				}
			}
			catch (TypeUtilsException oTUEx)
			{
				throw oTUEx;
			}
			catch (Exception oEx)
			{
				if (in_TypeEnum == null)
				{
					throw new TypeUtilsException(STR_EnumToString, "in_TypeEnum à null!!", oEx);
				}
				if (in_ValueEnum == null)
				{
					throw new TypeUtilsException(STR_EnumToString, "in_ValueEnum à null!!", oEx);
				}
				throw new TypeUtilsException(STR_EnumToString, "Erreur de conversion", oEx);
			}
		}

		#endregion

		#region ObjectToEnum<T>

		/// <summary>
		/// Converti l'instance de l'enum en Instance Enum de type T.
		/// l'exeption :
		/// TypeUtilsException si T n'est pas un type Enum
		/// TypeUtilsException si si le in_enum n'est pas null
		/// TypeUtilsException si checkValue vrai et in_Enum n'est pas dans l'enum
		/// </summary>
		/// <typeparam name="T">le type Enum de retour</typeparam>
		/// <param name="enumInstance">L'instance passée</param>
		/// <param name="checkValue">if set to <c>true</c> vérifie la valeur se trouve bien dans l'enum.</param>
		/// <returns>Un type T</returns>		
		public static T ObjectToEnum<T>(object enumInstance, bool checkValue)
		{
			System.Type TypeT = typeof(T);
			if (TypeT.IsEnum)
			{
				try
				{
					// A null enumInstance makes IsEnumDefinie throw its own TypeUtilsException,
					// which the first catch passes on unchanged, so the null branch below is
					// reached only when checkValue is false.
					if (checkValue && !IsEnumDefinie(TypeT, enumInstance))
					{
						throw new TypeUtilsException(STR_ObjectToEnum, "La valeur ne fait pas partie de l'énumération : " + enumInstance.ToString());

					}
					// Enum.ToObject accepts an integral value or a boxed enum; with checkValue
					// false an undefined number still yields a T.
					return (T)Enum.ToObject(TypeT, enumInstance);
				}
				catch (TypeUtilsException oTUEx)
				{
					throw oTUEx;
				}
				catch (InvalidCastException oEx)
				{
					throw new TypeUtilsException(STR_ObjectToEnum, "Erreur de convertion : Erreur de cast", oEx);
				}
				catch (Exception oEx)
				{
					if (enumInstance == null)
					{
						throw new TypeUtilsException(STR_ObjectToEnum, "in_Enum est à null", oEx);
					}
					else
					{
						// Any other failure, such as an ArgumentException from ToObject, leaves
						// here unwrapped.
						throw oEx;
					}
				}
			}
			throw new TypeUtilsException(STR_ObjectToEnum, "T n'est pas un type énuméré :" + TypeT.FullName);
		}

		#endregion

		#region UtilsMethode

		#region IN

		/// <summary>
		/// Ins the specified value.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="value">The value.</param>
		/// <param name="inValue">The in value.</param>
		/// <returns></returns>
		public static bool IN<T>(object value, object inValue)
		{
			Type TypeT = typeof(T);

			if (!TypeT.IsEnum)
				throw new TypeUtilsException(STR_ObjectToEnum, "T n'est pas un type énuméré :" + TypeT.FullName);

			try
			{
				// Returns true when every bit of inValue is set in value; for example value 6 and
				// inValue 2 gives (6 & 2) == 2, which is true. Both arguments must unbox as int,
				// so a boxed enum whose underlying type is not int, or a long, fails the cast.
				return ((int)value & (int)inValue) == (int)inValue;
			}
			catch (InvalidCastException icex)
			{ throw new TypeUtilsException("value not int", icex); }
		}

		#endregion

		#endregion

		#endregion

		#endregion

	}
}

using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using IxdeNia.Sys.Utils.Classes;


namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Classe des fonctions String
    /// </summary>
    [Serializable()]
    public static class STRUtils
    {
        #region Consts
        /// <summary>
        /// <see cref="RTC"/> = Retour à la ligne (RTC = CRLF)
        /// </summary>
        public const String RTC = "\r\n";
        /// <summary>
        /// <see cref="GUIL"/> = Guillement (GUIL = «) 
        /// </summary>
        public const String GUIL = "\"";
        /// <summary>
        /// Symbole qui remplace les caractères invalides dans la fonction <see cref="TransformToAlphaNum(String)"/>
        /// </summary>
        private const string STR_Replacevalue = "replacevalue";
        private const string STR_CharPerLigne = "charPerLigne";
        private const string STR_Constant = "\"";
        private const string STR_SimpleQuote = "'";
        private const string STR_FormatString = "{0}{1}{0}";
        private const string STR_StringReplaceMotEntier = "StringReplaceMotEntier";
        private const string STR_StringReplaceMotEntierNutiliseQueDesCaractères_O = "StringReplaceMotEntier n'utilise que des caractères : _OldChaine : {0}";
        #endregion
        #region METHODE ASCII RESTRAINT
        ///<summary>
        /// #10# : NewLine : Saut de Ligne (Linefeed) 
        /// <para>Note : #10 et #13 comme séparateur Unix et Windows</para>
        /// </summary>
        public const String NewLine = "\n";
        ///<summary>
        /// #7# : Beep : Bip sonore (Bell)
        /// <para>Note : fait s'enroüler un parchemin</para>
        ///</summary>
        public const String Beep = "\x7";
        ///<summary>
        /// #9# : TABH : Tabulation Horizontal (TABH)
        ///</summary>
        public const String TABH = "\x9";
        ///<summary>
        /// #11# : TABV : Tabulation Verticale (TABH)
        ///</summary>        
        public const String TABV = "\xB";
        ///<summary>
        ///
        /// #12# : NewPage : Saut de Page (FormFeed) 
        /// <para>Note : fait s'enrouler un parchemin idem à Beep</para>
        /// </summary>
        public const String NewPage = "\xC";
        ///<summary>
        /// #92# : BarOblique : Barre Oblique (BarOblique = \)
        ///</summary>
        public const String BarOblique = "\x5C";
        ///<summary>
        /// #39# : Apostrophe ('Até ~demain)
        ///</summary>
        public const String Apostrophe = "\x27";
        ///<summary>
        /// #0# : CharNull : 
        ///</summary>
        public const String CharNull = "\0";
        /// <summary>
        /// #8# : CBack : Barre lat Gauche (Backspace) 
        /// </summary>
        /// <remarks> 
        /// <example>
        /// <para>Dim Chaine As String = "1234¤" </para>
        /// <para>Chaine = Chaine.Remove(Chaine.Lenght - 1)  </para>
        /// <para>Note : fait s'enroüler un parchemin idem à Beep</para>
        /// <para> Chaine = "123"</para>
        /// </example>
        /// </remarks>
        public const String CBack = "\x8";
        /// <summary>
        /// ITCDefSeparateurChaine : 
        /// </summary>
        public const String ITCDefSeparateurChaine = " ";
        /// <summary>
        /// DefValNull : 
        /// <remarks>String.Empty</remarks>
        /// </summary>
        public const String DefValNull = "";
        public const String CstDefautStringNullObject = "null";
        #endregion
        #region Constantes

        #region Options TTypeReplace
        public const TTypeReplace OptRNone = TTypeReplace.tr_None;
        public const TTypeReplace OptRIC = TTypeReplace.tr_IgnoreCase;
        public const TTypeReplace OptRME = TTypeReplace.tf_MotEntier;
        /// <summary>
        /// Combined flags; StringReplace reads each bit on its own.
        /// </summary>
        public const TTypeReplace OptRICME = TTypeReplace.tr_IgnoreCase | TTypeReplace.tf_MotEntier;
        #endregion

        #endregion
        #region Variables globales

        #region ITC

        /// <summary>
        /// ITCDEFSeparateur : Séparateur par défaut pour les chaînes de type origine
        /// </summary>
        public static String ITCDEFSeparateur = ITCDefSeparateurChaine;
        /// <summary>
        /// ITCValeurNULL : Valeur des chaîne à null par défaut
        /// </summary>
        public static String ITCValeurNULL = DefValNull;
        private const string Cst_CommaSpace = ", ";

        #endregion

        #endregion
        #region Méthodes

        #region Methode Base64
        /// <summary>
        /// Décodage d'une chaîne Base64 en tableau d'octets
        /// </summary>
        /// <param name="in_Flux">Chaîne encodée</param>
        /// <returns>Flux décodé</returns>
        /// <remarks>string -> byte[]</remarks>
        public static byte[] DecodeFrom64ToBytes(string in_Flux)
        {
            // Decoding goes through Base64Encoder, not through currentBase64Encoder, so replacing
            // the current encoder does not change this method.
            return Base64Encoder.FromBase64(in_Flux);
        }
        #endregion

        #region TTypeReplace
        /// <summary>
        /// Determine si le contenu de l'enumeration <see cref="TTypeReplace.tr_IgnoreCase"/>
        /// </summary>
        /// <param name="_enum">Enumeration <see cref="TTypeReplace"/></param>
        /// <returns>
        /// ~ True  : <see cref="TTypeReplace.tr_IgnoreCase"/> est present dans l'enumeration
        /// ~ False : <see cref="TTypeReplace.tr_IgnoreCase"/> n'est pas present dans l'enumertion
        /// </returns>
        private static bool IsIgnoreCase(TTypeReplace _enum)
        {
            // Tests a bit flag, so IsIgnoreCase is true for any combination that contains
            // tr_IgnoreCase, such as OptRICME.
            return ((_enum & TTypeReplace.tr_IgnoreCase) == TTypeReplace.tr_IgnoreCase);
        }
        private static bool IsMotEntier(TTypeReplace _enum)
        {
            return ((_enum & TTypeReplace.tf_MotEntier) == TTypeReplace.tf_MotEntier);
        }
        #endregion
        #region Manipulation StringBuilder
        /// <summary>
        /// Méthode de clonage du contenu d'une chaîne StringBuilder, l'objet retournée est le StringBuilder
        /// </summary>
        /// <param name="value">StringBuilder</param>
        /// <returns>Chaîne Clonée</returns>
        public static StringBuilder CloneStringBuilder(StringBuilder value)
        {
            return CloneToStringBuilder(value.ToString());
        }
        /// <summary>
        /// Méthode de clonage du contenu d'une chaîne, l'objet retournée est le StringBuilder
        /// </summary>
        /// <param name="value">Chaîne à cloner</param>
        /// <returns>StringBuilder</returns>
        public static StringBuilder CloneToStringBuilder(string value)
        {
            return new StringBuilder(value);
        }
        #endregion
        #region Manipulation de String
        /// <summary>
        /// Méthode de clonage du contenu d'une chaîne
        /// </summary>
        /// <param name="_value">Chaîne à cloner</param>
        /// <remarks>
        /// Utilisation de la méthode Copy du kernel ASM(_LstrcpyA) avec l'object String
        /// </remarks>
        /// <returns>Chaîne clonée</returns>
        public static String Clone(string _value)
        {
            // A null input gives an empty string, not null.
            if (_value != null)
                return String.Copy(_value);
            else
                return String.Empty;
        }
        /// <summary>
        /// Retourne une String vide
        /// </summary>
        /// <returns>Retourne <see cref="String.Empty"/></returns>
        public static String ChaineVide()
        {
            return String.Empty;
        }
        /// <summary>
        /// Inclus un caractère avant et après la chaîne
        /// </summary>
        /// <param name="val">Chaîne</param>
        /// <param name="carac">Caractère</param>
        /// <returns>Chaîne encapsulée</returns>
        public static String IncludeString(String val, Char carac)
        {
            return carac.ToString() + val + carac.ToString();
        }
        /// <summary>
        /// Encapsule la chaîne d'une simple quote ('Chaine')
        /// </summary>
        /// <param name="value">Chaîne à encapsulée</param>
        /// <returns>'Chaîne'</returns>
        public static String SimpleQuoteString(String value)
        {
            // Null stays null instead of becoming "''".
            if (value == null)
            {
                return null;
            }
            else
            {
                // Example: "abc" becomes "'abc'". Quotes inside the text are not escaped.
                return String.Format(STR_FormatString, STR_SimpleQuote, value);
            }
        }
        /// <summary>
        /// Quote la chaîne
        /// </summary>
        /// <param name="aStr">Chaîne à encapsulée</param>
        /// <returns>Chaîne encapsulée</returns>
        /// <value>"Chaîne"</value>
        public static String QuoteString(String aStr)
        {
            // Example: "abc" becomes "\"abc\"". Inside quotes are not escaped.
            if (ClassUtils.IsNull(aStr))
            {
                return null;
            }
            else
            {
                return String.Format(STR_FormatString, STR_Constant, aStr);
            }
        }
        /// <summary>
        /// Teste si une chaîne de type Origine est vide
        /// </summary>
        /// <param name="aString">Chaîne a testée</param>
        /// <returns>
        ///     ~ Vrai  : Chaîne vide 
        ///     ~ Faux : Chaîne non vide
        /// </returns>
        public static Boolean IsEmpty(String aString)
        {
            // Throws on null; IsNullOrEmpty checks for null first.
            return (aString.Length == 0);
        }
        /// <summary>
        /// Teste si une chaîne est nulle
        /// </summary>
        /// <param name="aString">Chaîne a testée</param>
        /// <returns>
        ///     ~ Vrai  : Chaîne null 
        ///     ~ Faux : Chaîne assignée
        /// </returns>
        public static Boolean IsNull(String aString)
        {
            return !ClassUtils.Assigned(aString);
        }
        /// <summary>
        /// Méthode testant si la chaine est nulle ou vide
        /// </summary>
        /// <param name="aString">Chaîne a testée</param>
        /// <returns>Résultat du test</returns>
        public static bool IsNullOrEmpty(this String aString)
        {
            // The || short-circuit keeps IsEmpty from running on null.
            return (IsNull(aString)) || (IsEmpty(aString));
        }
        /// <summary>
        /// Méthode testant si la chaine est nulle, vide ou contient uniquement des caractères d'espacement
        /// </summary>
        /// <param name="value">Chaîne a testée</param>
        /// <returns>Résultat du test</returns>
        public static bool IsNullOrEmptyOrWhiteSpace(this String value)
        {
            if(IsNullOrEmpty(value))
            {
                return true;
            }
            else
            {
                // Reaches here only for strings that are not empty, so whitespace-only text
                // decides the result.
                return IsNullOrWhiteSpace(value);
            }
        }
        /// <summary>
        /// Vide une chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à vidée</param>
        
        public static void ChaineVide(
                                        ref String _Value)
        {
            _Value = ChaineVide();
        }
        /// <summary>
        /// Transforme un int en String
        /// </summary>
        /// <param name="_Value">Valeur Int</param>
        /// <returns>Valeur transformée</returns>
        public static String IntToStr(int _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Int
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static int StrToInt(String _Value)
        {
            return System.Convert.ToInt32(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Double
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static double StrToDouble(String _Value)
        {
            return System.Convert.ToDouble(_Value);
        }
        /// <summary>
        /// Transforme un Double en String
        /// </summary>
        /// <param name="_Value">Valeur Double</param>
        /// <returns>Valeur transformée</returns>
        public static String DoubleToStr(double _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Float
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static float StrToFloat(String _Value)
        {
            return System.Convert.ToSingle(_Value);
        }
        /// <summary>
        /// Transforme un Float en String
        /// </summary>
        /// <param name="_Value">Valeur Float</param>
        /// <returns>Valeur transformée</returns>
        public static String FloatToStr(float _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Decimal
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static Decimal StrToDecimal(String _Value)
        {
            return System.Convert.ToDecimal(_Value);
        }
        /// <summary>
        /// Transforme un Decimal en String
        /// </summary>
        /// <param name="_Value">Valeur Decimal</param>
        /// <returns>Valeur transformée</returns>
        public static String DecimalToStr(decimal _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Boolean
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static Boolean StrToBool(String _Value)
        {
            return System.Convert.ToBoolean(_Value);
        }
        /// <summary>
        /// Transforme un Boolean en String
        /// </summary>
        /// <param name="_Value">Valeur Boolean</param>
        /// <returns>Valeur transformée</returns>
        public static String BoolToStr(Boolean _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Long
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static Int64 StrToLong(String _Value)
        {
            return System.Convert.ToInt64(_Value);
        }
        /// <summary>
        /// Transforme un Long en String
        /// </summary>
        /// <param name="_Value">Valeur Long</param>
        /// <returns>Valeur transformée</returns>
        public static String LongToStr(Int64 _Value)
        {
            return System.Convert.ToString(_Value);
        }
        /// <summary>
        /// Transforme une chaîne en Short
        /// </summary>
        /// <param name="_Value">Valeur String</param>
        /// <returns>Valeur transformée</returns>
        public static Int16 StrToShort(String _Value)
        {
            return System.Convert.ToInt16(_Value);
        }
        /// <summary>
        /// Transforme un Short en String
        /// </summary>
        /// <param name="_Value">Valeur Short</param>
        /// <returns>Valeur transformée</returns>
        public static String ShortToStr(Int16 _Value)
        {
            return System.Convert.ToString(_Value);
        }

        /// <summary>
        /// Transforme une chaîne en tableau de char
        /// </summary>
        /// <param name="_Value"><see cref="String"/></param>
        /// <returns>Tableau de caractère</returns>
        /// <exception cref="System.ArgumentNullException">_Value est à null</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The value of startIndex plus length indicates a position not within this instance.
        /// or
        /// startIndex or length is less than zero.
        /// </exception>      
        public static Char[] StringToChar(String _Value)
        {
            return _Value.ToCharArray();
        }
        /// <summary>
        /// Transforme un tableau de char en chaîne
        /// </summary>
        /// <param name="_Value"><see cref="String"/></param>
        /// <returns>Chaîne</returns>
        /// <exception cref="System.ArgumentException">
        /// _Value.Length is greater than zero, but value[0] is a null character. 
        /// -or- <paramref name="startIndex"/> plus <paramref name="length"/> indicates a position not within this instance.<br/>
        /// -or-<paramref name="startIndex"/> or <paramref name="length"/> is less than zero, or startIndex plus length is greater than the length of value. 
        /// </exception>
        /// <exception cref="System.ArgumentNullException">Value is a null pointer.</exception>
        /// <exception cref="System.OutOfMemoryException">There is insufficient memory to allocate a buffer for the returned string.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// startIndex  is less than zero. --or-- 
        /// startIndex is greater than the length of value.
        /// </exception>   
        public static string CharToString(Char[] _Value)
        {
            // Appends character by character. A null array throws in foreach, and an empty array
            // gives an empty string.
            StringBuilder _Result = new StringBuilder();

            foreach (Char _char in _Value)
            {
                _Result.Append(_char);
            }

            return _Result.ToString();
        }

        /// <summary>
        /// Transforme un tableau de String (Avec séparateur dans Chaîne) en chaîne
        /// </summary>
        /// <param name="_Values">Tableau de chaîne <see cref="System.String"/></param>
        /// <returns>Chaîne formatée</returns>
        /// <remarks>Le séparateur utilisé par défaut est <see cref="ITCDEFSeparateur"/></remarks>        
        public static String ArrayStringToString(this String[] _Values)
        {
            // Uses the shared ITCDEFSeparateur, which any caller can change at run time.
            return String.Join(ITCDEFSeparateur, _Values);
        }
        /// <summary>
        /// Transforme un tableau de String (Avec séparateur dans Chaîne) en chaîne
        /// </summary>
        /// <param name="_Values">Tableau de chaîne <see cref="System.String"/></param>
        /// <param name="separateur">Chaîne de séparation</param>
        /// <returns>Chaîne formatée</returns>
        public static String ArrayStringToString(this String[] _Values, String separateur)
        {
            return String.Join(separateur, _Values);
        }
        /// <summary>
        /// Transforme un tableau de String (Sans séparateur dans Chaîne) en chaîne
        /// </summary>        
        /// <param name="_Values">Tableau de chaîne <see cref="System.String"/></param>
        /// <param name="separateur">Caractère de séparation</param>
        /// <returns>Chaîne formatée</returns>
        public static String ArrayStringToString(this String[] _Values, Char separateur)
        {
            return ArrayStringToString(_Values, new Char[] { separateur });
        }
        /// <summary>
        /// Méthode de transformation d'un tableau de chaîne en chaîne
        /// </summary>
        /// <param name="_Values">Tableau de chaîne <see cref="System.String"/></param>
        /// <param name="separateur">Tableau de caractère</param>
        /// <returns>Chaîne formatée</returns>
        public static String ArrayStringToString(this String[] _Values, Char[] separateur)
        {
            // The characters are joined into a single separator. Example: ['-', '-'] gives "--".
            return String.Join(CharToString(separateur), _Values);
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à formater</param>
        /// <param name="separateur">Caractère séparateur</param>
        /// <returns>Chaîne transformée</returns>
        public static String[] StringToArrayString(this String _Value, Char separateur)
        {
            return StringToArrayString(_Value, new Char[]{separateur});
        }
        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à formater</param>
        /// <param name="separateur">Tableau de séparateurs de caractères</param>
        /// <returns>Chaîne transformée</returns>
        public static String[] StringToArrayString(this String _Value, Char[] separateur)
        {
            // Keeps empty entries, unlike the string-separator overload with two arguments.
            return _Value.Split(separateur);
        }
        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à formater</param>
        /// <param name="separateur">Chaîne de séparation</param>
        /// <returns>Chaîne transformée</returns>
        /// <remarks>
        /// Utilisation du mode <see cref="StringSplitOptions.RemoveEmptyEntries"></see>
        /// </remarks>
        public static String[] StringToArrayString(this String _Value, String separateur)
        {
            // Empty entries are dropped by default here. Example: "a,,b" with "," gives ["a",
            // "b"].
            return StringToArrayString(_Value, separateur, StringSplitOptions.RemoveEmptyEntries);
        }
        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à formater</param>
        /// <param name="separateur">Chaîne de séparation</param>
        /// <param name="option">options de séparation de chaîne</param>
        /// <param name="trim">effectue un <see cref="Trim(String)"/> sur chaque complément de chaîne</param>
        /// <returns></returns>
        public static String[] StringToArrayString(this String _Value, String separateur, StringSplitOptions option, bool trim)
        {
            string[] strs = _Value.Split(new String[] { separateur }, option);
            // Trimming happens after the split, so with RemoveEmptyEntries a part made only of
            // spaces stays in as an empty string.
            if (trim)
            {
                for (int i = 0; i < strs.Length; i++)
                {
                    strs[i] = Trim(strs[i]);
                }
            }
            return strs;
        }
        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="_Value">Chaîne à formater</param>
        /// <param name="separateur">Chaîne de séparation</param>
        /// <param name="option">options de séparation de chaîne</param>
        /// <returns></returns>
        public static String[] StringToArrayString(this String _Value, String separateur, StringSplitOptions option)
        {
            return _Value.Split(new String[] { separateur }, option);
        }
        /// <summary>
        /// Méthode de séparation Clé/Valeur d'une chaîne de données
        /// </summary>
        /// <param name="data">Chaîse de données</param>
        /// <param name="separator">Séparateur de clé et de valeur</param>
        /// <returns>Clé et valeur</returns>
        /// <exception cref="ITCArgNullException">
        /// La Chaîne de données est à null
        /// </exception>
        /// <exception cref="ITCArgumentException">
        /// La chaîne contient plusieurs séparateurs
        /// </exception>
        /// <value>
        /// <seealso cref="StringToArrayString(String,String)"/>
        /// </value>
        private static string[] StringToArrayKV(string data, string separator)
        {
            if (!IsNullOrEmpty(data))
            {
                // Splits with RemoveEmptyEntries, so "key=" and "=value" both give a single
                // element, and a separator at the start shifts the value into the key slot.
                string[] keyvalue = StringToArrayString(data, separator);

                // More than two parts means the separator appears more than once between non-empty
                // parts. Example with "=": "a=b=c" throws; "a==b" gives two parts and is accepted.
                if (keyvalue.Length > SYSNUM.NUM_2)
                {
                    throw new ITCArgumentException("La chaine Data contient plusieurs Clef/Valeur");
                }
                else
                {
                    return keyvalue;
                }
            }
            else
            {
                // A null or empty data always throws, so the callers never index an empty array.
                throw new ITCArgNullException("Data non renseigné");
            }
        }
        /// <summary>
        /// Méthode de convertion de chaîne dans une autre donnée
        /// </summary>
        /// <typeparam name="T">Type de la valeur de retour</typeparam>
        /// <typeparam name="Conv">
        /// <para>Type du converteur</para>
        /// <para>Le type doit hérité de <see cref="System.ComponentModel.TypeConverter"/></para>
        /// </typeparam>
        /// <param name="value">Chaîne à convertir</param>
        /// <param name="converter">Converteur là utiliser</param>
        /// <returns>Valeur convertie</returns>
        /// <exception cref="ITCArgNullException">
        /// <paramref name="converter"/> est null
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// Si le convertisseur ne peut pas effectué le type de conversion
        /// </exception>
        /// <seealso cref="System.ComponentModel.TypeConverter"/>
        private static T StringToConvert<T, Conv>(string value, Conv converter) where Conv : TypeConverter
        {
            if (converter == null)
            {
                throw new ITCArgNullException("Converter à null!");
            }
            // Checks the converter can produce T before calling ConvertTo, so a missing conversion
            // becomes NotSupportedException instead of a converter-specific error.
            if (converter.CanConvertTo(typeof(T)))
            {
                return (T)converter.ConvertTo(value, typeof(T));
            }
            else
            {
                throw new NotSupportedException("Convertion impossible!");
            }
        }
        /// <summary>
        /// Méthode de création de clé valeur.
        /// </summary>
        /// <typeparam name="T">Type de la valeur de retour</typeparam>
        /// <typeparam name="Conv">
        /// <para>Type du converteur</para>
        /// <para>Le type doit hérité de <see cref="System.ComponentModel.TypeConverter"/></para>
        /// </typeparam>
        /// <param name="data">Chaîne de donnée</param>
        /// <param name="separator">Séparateur Clé/Valeur</param>
        /// <param name="defaultValue">Valeur par défaut</param>
        /// <param name="converter">Covertisseur de valeur de retour</param>
        /// <returns>Clé et valeurs</returns>
        /// <exception cref="ITCArgNullException">
        /// <paramref name="converter"/> est null
        /// </exception>
        /// <exception cref="NotSupportedException">
        /// Si le convertisseur ne peut pas effectué le type de conversion
        /// </exception>
        public static KeyValuePair<string, T> StringToKeyValue<T, Conv>(string data, string separator, T defaultValue, Conv converter) where Conv : TypeConverter
        {
            // Parts are split before the converter is checked, so bad data is reported before a
            // null converter.
            string[] keyvalue = StringToArrayKV(data, separator);

            if (converter == null)
            {
                throw new ITCArgNullException("Converter à null!");
            }
            if (converter.CanConvertTo(typeof(T)))
            {
                // A missing value, as in "key" or "key=", gives defaultValue without calling the
                // converter.
                if (keyvalue.Length == SYSNUM.NUM_2)
                {
                    // ConvertTo is called with the string part as source and T as target type.
                    return new KeyValuePair<string, T>(keyvalue[SYSNUM.NUM_0], StringToConvert<T, Conv>(keyvalue[SYSNUM.NUM_1], converter));
                }
                else
                {
                    return new KeyValuePair<string, T>(keyvalue[SYSNUM.NUM_0], defaultValue);
                }
            }
            else
            {
                throw new NotSupportedException("Convertion impossible!");
            }
        }

        /// <summary>
        /// Méthode de création de clé valeur.
        /// </summary>        
        /// <param name="data">Chaîne de donnée</param>
        /// <param name="separator">Dénominateur Clé/Valeur</param>        
        /// <returns>Clé et valeurs</returns>
        /// <remarks>
        /// <para>Clé est obligatoire</para>
        /// <para>Valeur est optionnelle</para>
        /// <para>Si Valeur est null alors valeur = null</para>
        /// </remarks>
        public static KeyValuePair<string, string> StringToKeyValue(string data, string separator)
        {
            string[] keyvalue = StringToArrayKV(data, separator);

            // Example with "=": "id=5" gives ("id", "5"), while "id" and "id=" give ("id", null).
            if (keyvalue.Length == SYSNUM.NUM_2)
            {
                return new KeyValuePair<string, string>(keyvalue[SYSNUM.NUM_0], keyvalue[SYSNUM.NUM_1]);
            }
            else
            {
                return new KeyValuePair<string, string>(keyvalue[SYSNUM.NUM_0], null);
            }
        }
        #endregion
        #region Manipulation des Chaînes
        /// <summary>
        /// Méthode de définition de type de base depuis une chaîne
        /// </summary>
        /// <param name="type">Type de base</param>
        /// <param name="valeur">Chaîne de valeur</param>
        /// <returns>Valeur Typée</returns>
        /// <see cref="TypeUtils.TypeToEnumType"/>
        public static Object StringToObject(Type type, String valeur)
        {
            return StringToObject(TypeUtils.TypeToEnumType(type), valeur);
        }
        /// <summary>
        /// Méthode de définition de type de base depuis une chaîne
        /// </summary>
        /// <param name="dataType">Type de base</param>
        /// <param name="valeur">Chaîne de valeur</param>
        /// <returns>Valeur Typée</returns>
        /// <see cref="TypeUtils.DBTypeToEnumType(DbType, Boolean)"/>
        public static Object StringToObject(DbType dataType, String valeur)
        {
            return StringToObject(TypeUtils.DBTypeToEnumType(dataType, true), valeur);
        }
        /// <summary>
        /// Méthode de définition de type dotnet depuis une chaîne
        /// </summary>
        /// <param name="enumType">Type de base</param>
        /// <param name="valeur">Chaîne de valeur</param>
        /// <returns>Valeur Typée</returns>
        /// <remarks>
        /// Cette méthode effectue le même traitement que <see cref="TypeUtils.ToITCDotNetType(Object)"/> sur la chaîne mais en connaissant le types
        /// </remarks>
        /// <exception cref="ITCArgumentException">Object non pris en charge</exception>
        public static Object StringToObject(ITCTypeDotNet enumType, String valeur)
        {
            // Null or empty input is only accepted for tdn_String, which returns it unchanged.
            // Every other type throws ArgumentNullException.
            if (!IsNullOrEmpty(valeur))
            {
                switch (enumType)
                {
                    // The System.Convert calls use the current culture, so decimal separators and
                    // date formats depend on the thread that calls.
                    case ITCTypeDotNet.tdn_I16: { return System.Convert.ToInt16(valeur); }
                    case ITCTypeDotNet.tdn_I32: { return System.Convert.ToInt32(valeur); }
                    case ITCTypeDotNet.tdn_I64: { return System.Convert.ToInt64(valeur); }
                    case ITCTypeDotNet.tdn_Bool: { return System.Convert.ToBoolean(valeur); }
                    case ITCTypeDotNet.tdn_String: { return valeur; }
                    case ITCTypeDotNet.tdn_DateTime: { return System.Convert.ToDateTime(valeur); }
                    // Parsed as a DateTime first, then turned into the time-stamp form through
                    // DateUtils.
                    case ITCTypeDotNet.tdn_TimeStamp: { return DateUtils.DateTimeToTimeSpan(System.Convert.ToDateTime(valeur)); }
                    case ITCTypeDotNet.tdn_U16: { return System.Convert.ToUInt16(valeur); }
                    case ITCTypeDotNet.tdn_U32: { return System.Convert.ToUInt32(valeur); }
                    case ITCTypeDotNet.tdn_U64: { return System.Convert.ToUInt64(valeur); }
                    // Guid input must use one of the formats that the Guid(string) constructor
                    // accepts.
                    case ITCTypeDotNet.tdn_GUID: { return new Guid(valeur); }
                    case ITCTypeDotNet.tdn_Byte: { return System.Convert.ToByte(valeur); }
                    case ITCTypeDotNet.tdn_SByte: { return System.Convert.ToSByte(valeur); }
                    case ITCTypeDotNet.tdn_Char: { return System.Convert.ToChar(valeur); }
                    case ITCTypeDotNet.tdn_Decimal: { return System.Convert.ToDecimal(valeur); }
                    case ITCTypeDotNet.tdn_Single: { return System.Convert.ToSingle(valeur); }
                    case ITCTypeDotNet.tdn_Double: { return System.Convert.ToDouble(valeur); }
                    // tdn_Object is rejected on purpose: the string gives no target type to
                    // convert to.
                    case ITCTypeDotNet.tdn_Object:
                        {
                            throw new ArgumentException("StringToObject", "ITCTypeDotNet.tdn_Object non pris en charge!!");
                        }
                    default:
                        {
                            throw new ArgumentException("StringToObject", "ITCTypeDotNet non pris en charge --> Inconnue!!");
                        }
                }
            }
            else
            {
                if (enumType == ITCTypeDotNet.tdn_String)
                {
                    return valeur;
                }
                else
                {
                    throw new ArgumentNullException("StringToObject", "Valeur ou Empty à null pour " + enumType.ToString());
                }
            }
        }
        #endregion
        #region Manipulation de Chaîne sur Type String ou Array 
        /// <summary>
        /// Effectue la taille d'une chaîne
        /// </summary>
        /// <param name="value"><see cref="String"/></param>
        /// <returns>Taille de la chaîne</returns>
        public static int Length(String value)
        {
            return value.Length;
        }
        /// <summary>
        /// Effectue la taille d'un tableau
        /// </summary>
        /// <param name="value"><see cref="Array"/></param>
        /// <returns>Taille d'un tableau</returns>
        public static int Length(Array value)
        {
            return value.Length;
        }
        /// <summary>
        /// Effectue la taille d'un tableau
        /// </summary>
        /// <param name="value"><see cref="Array"/></param>
        /// <returns>Taille d'un tableau</returns>
        public static Int64 LongLength(Array value)
        {
            return value.LongLength;
        }
        #endregion
        #region Comparaison de chaîne
        /// <summary>
        /// Détermine si la sous-chaîne est dans la chaîne
        /// </summary>
        /// <param name="Chaine">String</param>
        /// <param name="SousChaine">String</param>
        /// <returns>
        /// ~ True : la sous chaîne est dans la chaîne
        /// ~ False : la sous chaîne n'est pas dans la chaîne        
        /// </returns>
        /// <remarks>
        /// <para>CHANGEMENT IMPORTANT (Manipulation du numéro de version : 7.11.0.0) :</para>
        /// <para><see cref="Contains"/> réintégrée, utilisée pour <see cref="PosIgnoreCase"/></para>
        /// </remarks>
        public static bool ContainsIgnoreCase(this String Chaine, String SousChaine)
        {
            // Relies on PosIgnoreCase returning -1 when the text is not found.
            return (PosIgnoreCase(Chaine, SousChaine) != -1);
        }
        /// <summary>
        /// Détermine si la sous-chaîne est dans la chaîne
        /// </summary>
        /// <param name="Chaine">String</param>
        /// <param name="SousChaine">String</param>
        /// <returns>
        /// ~ True : la sous chaîne est dans la chaîne
        /// ~ False : la sous chaîne n'est pas dans la chaîne        
        /// </returns>
        /// <remarks>
        /// <para>CHANGEMENT IMPORTANT (Manipulation du numéro de version : 7.11.0.0) :</para>
        /// <para><see cref="Contains"/> réintégrée, utilisée pour <see cref="Pos"/></para>
        /// </remarks>
        public static bool Contains(String Chaine, String SousChaine)
        {
            return (Pos(Chaine, SousChaine) != -1);
        }
        /// <summary>
        /// Positionne la chaîne dans la sous-chaîne
        /// </summary>
        /// <param name="Chaine">String</param>
        /// <param name="SousChaine">String</param>
        /// <returns>Index</returns>
        /// <remarks>
        /// <para>CHANGEMENT IMPORTANT (Manipulation du numéro de version : 7.11.0.0) :</para>
        /// <para><see cref="Contains"/> réintégrée, utilisée pour <see cref="Pos"/></para>
        /// </remarks>
        public static int Pos(String Chaine, String SousChaine)
        {
            // An empty SousChaine is found at index 0, so Contains returns true for it.
            return Chaine.IndexOf(SousChaine);
        }
        /// <summary>
        /// Positionne la chaîne dans la sous-chaîne sans tenir compte de la casse
        /// </summary>
        /// <param name="Chaine">String</param>
        /// <param name="SousChaine">String</param>
        /// <returns>Index</returns>
        /// <remarks>
        /// Cette méthode est utilisée par <see cref="ContainsIgnoreCase"/>
        /// </remarks>
        public static int PosIgnoreCase(this String Chaine, String SousChaine)
        {
            try
            {
                //Convertion de <param name="Chaine">String</param> en MAJUSCULE
                //Convertion de <param name="SousChaine">SousChaine</param> en MAJUSCULE
                return Pos(Chaine.ToUpper(), SousChaine.ToUpper());
            }
            catch (Exception ex)
            {
                // Every failure, including a null argument, comes out as ITCException with the
                // original as inner exception.
                throw new ITCException("PosIgnoreCase", ex);
            }
        }

        /// <summary>
        /// Détermine si deux chaînes sont égales sans tenir compte de la casse
        /// </summary>
        /// <param name="_STR1">String</param>
        /// <param name="_STR2">String</param>
        /// <returns>
        /// ~ True : Les chaînes sont égales
        /// ~ False : Les chaînes sont différentes
        /// </returns>
        /// <remarks>Utilisation de <see cref="AnsiString"/></remarks>
        public static bool IdemTEXT(this string _STR1, string _STR2)
        {
            // Equality ignores case and uses the invariant culture, so the result is the same on
            // every thread.
            return (String.Compare(_STR1, _STR2, true, CultureInfo.InvariantCulture) == 0);
        }
        /// <summary>
        /// Détermine si deux chaînes sont égales en tenant compte de la casse
        /// </summary>
        /// <param name="_STR1">String</param>
        /// <param name="_STR2">String</param>
        /// <returns>
        /// ~ True : Les chaînes sont égales
        /// ~ False : Les chaînes sont différentes
        /// </returns>
        /// <remarks>Utilisation de <see cref="AnsiString"/></remarks>        
        public static bool IdemString(this string _STR1, string _STR2)
        {
            // Case-sensitive and based on the current culture, not ordinal.
            return (String.Compare(_STR1, _STR2) == 0);
        }

        /// <summary>
        /// Compare deux chaînes sans tenir compte de la casse
        /// </summary>
        /// <param name="_STR1">String</param>
        /// <param name="_STR2">String</param>
        /// <returns>
        /// Retour : 0, Les deux chaînes sont identiques 
        /// Retour : &lt; 0, _STR1 placé avant _STR2 
        /// Retour : &gt; 0, _STR1 placé après _STR2 
        /// </returns>
        /// <remarks>Utilisation de <see cref="Compare"/></remarks>
        public static int CompareTEXT(string _STR1, string _STR2)
        {
            // Unlike IdemTEXT, ordering follows the current thread culture, so two machines can
            // sort the same strings differently.
            return String.Compare(_STR1, _STR2, true, Thread.CurrentThread.CurrentCulture);
        }
        /// <summary>
        /// Compare deux chaînes en tenant compte de la casse
        /// </summary>
        /// <param name="_STR1">String</param>
        /// <param name="_STR2">String</param>
        /// <returns>
        /// Retour : 0, Les deux chaînes sont identiques 
        /// Retour : &lt; 0, _STR1 placé avant _STR2 
        /// Retour : &gt; 0, _STR1 placé après _STR2 
        /// </returns>        
        public static int CompareString(string _STR1, string _STR2)
        {
            return String.Compare(_STR1, _STR2, false, Thread.CurrentThread.CurrentCulture);
        }
        #endregion
        #region Test de contenu
        /// <summary>
        /// Test si la chaîne ne contient que des caractères
        /// </summary>
        /// <param name="_chaine">Chaine à traiter</param>
        /// <returns>True     -->    Chaîne ne contient que des caractères
        /// False    -->     La chaîne contient des caractères autre que du "caractère"'
        /// </returns>
        public static bool IsCaractereOnly(String _chaine)
        {
            if (!ClassUtils.IsNull(_chaine))
            {
                foreach (Char _caractere in _chaine)
                {
                    // Any non-letter returns false, which already excludes digits and whitespace.
                    // The checks below add no further rejection.
                    if (!Char.IsLetter(_caractere))
                    {
                        return false;
                    }

                    if (Char.IsNumber(_caractere))
                    {
                        return false;
                    }

                    if (Char.IsWhiteSpace(_caractere))
                    {
                        return false;
                    }
                }

                // An empty string contains no invalid character and gives true; only null gives
                // false.
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Test si la chaîne ne contient que des chiffres
        /// </summary>
        /// <param name="_chaine">Chaine à traiter</param>
        /// <returns>True     -->    Chaîne ne contient que des chiffres
        /// False    -->     La chaîne contient des chiffres autre que du "chiffre"'
        /// </returns>
        public static bool IsOnlyNumber(String _chaine)
        {
            if (!ClassUtils.IsNull(_chaine))
            {
                foreach (Char _caractere in _chaine)
                {
                    // Char.IsNumber also accepts non-ASCII numeric characters such as superscripts
                    // and fractions, not only 0-9.
                    if (!Char.IsNumber(_caractere))
                    {
                        return false;
                    }
                }

                // An empty string gives true.
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region Manipulation de Char
        /// <summary>
        /// Servant à la manipulation de char
        /// </summary>
        /// <param name="c">Chaîne à transforme</param>
        /// <returns>Résultat dans la casse souhaitée</returns>
        public static Char Lower(Char c)
        {
            return Char.ToLower(c);
        }
        /// <summary>
        /// Servant à la manipulation de char
        /// </summary>
        /// <param name="c">Chaîne à transforme</param>
        /// <returns>Résultat dans la casse souhaitée</returns>
        public static Char Upper(Char c)
        {
            return Char.ToUpper(c);
        }
        /// <summary>
        /// Test si le patère de la chaîne est numérique
        /// </summary>
        /// <param name="c"><see cref="System.Char"/></param>
        /// <returns>
        /// True --> le paratère est numérique        
        /// </returns>
        public static Boolean IsNombre(Char c)
        {
            return Char.IsNumber(c);
        }
        /// <summary>
        /// Test si le patère de la chaîne est une lettre
        /// </summary>
        /// <param name="c"><see cref="System.Char"/></param>
        /// <returns>
        /// True --> le paratère est une lettre
        /// </returns>
        public static Boolean IsLetter(Char c)
        {
            return Char.IsLetter(c);
        }
        /// <summary>
        /// Test si le patère de la chaîne est un espace
        /// </summary>
        /// <param name="c"><see cref="Char"/></param>
        /// <returns>
        /// True --> le paratère est un espace
        /// </returns>
        public static Boolean IsEspace(Char c)
        {
            return Char.IsWhiteSpace(c);
        }
        #endregion
        #region Gestion des longueurs de chaînes
        /// <summary>
        /// Tronque une chaîne
        /// </summary>
        /// <param name="lenght">Longueur de Concaténation</param>
        /// <param name="trim">Supprimer les espaces inutiles des concaténations</param>
        /// <param name="values">Concaténation de chaînes name="value"</param>
        /// <returns> Une chaîne vide, s'il n'y a pas de concaténation</returns>
        /// <exception cref="ArgumentOutOfRangeException">lenght négatif ou supérieure à la longueur de la chaîne concaténer</exception> 
        public static String ConcatAndTruncString(int lenght, bool trim, params string[] values)
        {
            // No values gives an empty string.
            if (values.Length == 0)
            {
                return String.Empty;
            }
            else if (values.Length == 1)
            {
                // A single value is truncated directly, without the extra trailing space that the
                // multi-value path adds.
                if (String.IsNullOrEmpty(values[0]))
                {
                    return String.Empty;
                }
                else
                {
                    return Trunc(values[0].ToString(), lenght, trim);
                }
            }
            else
            {
                StringBuilder _value = new StringBuilder();

                foreach (string _s in values)
                {
                    // Null or empty parts are skipped and add no separator.
                    if (String.IsNullOrEmpty(_s))
                    {
                        _value.Append(String.Empty);
                    }
                    else
                    {
                        // Each non-empty part is followed by a space, so the joined string ends
                        // with one. With trim false that space stays, unless truncation cuts it.
                        // Example: ("ab", "cd") with length 10 gives "ab cd " untrimmed or "ab cd"
                        // trimmed.
                        _value.Append(_s + " ");
                    }
                }

                // Truncation applies to the joined text including the spaces, so the length covers
                // the separators.
                return Trunc(_value.ToString(), lenght, trim);
            }
        }
        /// <summary>
        ///Supprime les espaces inutiles d'une chaîne
        /// </summary>
        /// <param name="value"><see cref="String"/></param>
        /// <param name="lenght">Longueur de tronquage</param>
        /// <returns><see cref="String"/></returns>
        /// <exception cref="ArgumentOutOfRangeException">lenght négatif ou supérieure à la longueur de la chaîne</exception>        
        public static String Trunc(String value, int lenght)
        {
            // Trimming is on by default in this overload.
            return Trunc(value, lenght, true);
        }
        /// <summary>
        /// Tronque une chaîne avec ou sans espace inutile
        /// </summary>
        /// <param name="value"><see cref="String"/></param>
        /// <param name="lenght">Longueur de tronquage</param>
        /// <param name="trim">True --> supprimes les espaces inutiles de la chaîne tronquée</param>
        /// <returns>Chaîne tronquée</returns>
        /// <exception cref="ArgumentOutOfRangeException">lenght négatif ou supérieure à la longueur de la chaîne</exception>
        public static String Trunc(String value, int lenght, bool trim)
        {
            // Null and empty pass through unchanged, whatever lenght is.
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                // Strings that already fit are still trimmed when trim is true, so the result can
                // be shorter than the input even without a cut.
                if (value.Length <= lenght)
                {
                    if (trim)
                    {
                        return value.Trim();
                    }
                    else
                    {
                        return value;
                    }
                }
                else
                {
                    string _value;

                    if (trim)
                    {
                        // The cut happens before trimming. Example: Trunc("ab  cd", 4) gives "ab
                        // " and then "ab", which is 2 characters long.
                        _value = value.Substring(0, lenght).Trim();
                    }
                    else
                    {
                        _value = value.Substring(0, lenght);
                    }

                    return _value;
                }
            }
        }
        #endregion
        #region Autres
        /// <summary>
        /// Retourne la ligne ItCode_(contenu dans valude2 par exemple dans une chaîne valude)à un index donné
        /// </summary>
        /// <param name="aString">Chaîne</param>
        /// <param name="aLineNumber">index de recherche</param>
        /// <returns>Ligne à l'index de recherche</returns>
        /// <remarks>Utilisation de <see cref="StringReader"/></remarks>
        public static String GetLineValue(string aString, int aLineNumber)
        {
            // Line numbers start at 1. Zero, negative numbers and numbers past the last line all
            // give null.
            if (aLineNumber < 1)
                return null;

            StringReader _LineReader = new System.IO.StringReader(aString);

            try
            {
                string _LineValue = null;
                int _LineCount = 0;

                // Reads and discards lines until it reaches the requested one. StringReader
                // accepts "\r\n", "\r" and "\n" as line ends.
                for (_LineCount = 0; _LineCount < aLineNumber; _LineCount++)
                {
                    _LineValue = _LineReader.ReadLine();
                    if (_LineValue == null)
                        return null;
                }

                return _LineValue;
            }
            finally
            {
                // The reader is closed even when the early return for a missing line is taken.
                _LineReader.Close();
            }
        }
        #endregion

        #region Manipulation de String
        /// <summary>
        /// Méthode de copie d'une chaîne
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <param name="Index"><see cref="System.Int32"/></param>
        /// <param name="Length"><see cref="System.Int32"/></param>
        /// <returns>Chaîne</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// <para>Guard against a negative start parameter</para>
        /// <para>-or-length plus startIndex indicates a position not within this instance</para>
        /// <para>-or-length is less than zero</para>
        /// </exception>
        /// <exception cref="System.ArgumentNullException">_Value est à</exception>        
        public static String SousChaine(String _Value, int Index, int Length)
        {
            return _Value.Substring(Index, Length);
        }

        /// <summary>
        /// Méthode de copie d'une chaîne
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <param name="Index">Int32</param>        
        /// <returns>Chaîne</returns>
        /// <exception cref="ArgumentOutOfRangeException">startIndex ou length est négatif ou la somme des indices est supérieure à longueurChaineSrc.</exception>
        /// <exception cref="ArgumentOutOfRangeException"> Guard against a negative start parameter </exception>
        /// <exception cref="System.ArgumentNullException">_Value est à null</exception>        
        public static String SousChaine(String _Value, int Index)
        {
            return _Value.Substring(Index);
        }
        /// <summary>
        /// Copie une partie de la chaîne et la retourne
        /// </summary>
        /// <param name="strValue">La chaîne a extraite</param>
        /// <param name="idx">La position de départ</param>
        /// <param name="count">Le nombre de caractère de la chaîne à extraire</param>
        /// <returns>Succés de l'extraction</returns>
        /// <exception cref="ITCArgNullException">StrValue</exception>
        public static String Copy(this String strValue, int idx, int count)
        {
            if (strValue != null)
            {
                // flag is true when the requested range fits inside strValue.
                bool flag = ((idx + count) <= strValue.Length);
                // When the range runs past the end and starts at 0, the whole string is returned
                // without copying it.
                if (!flag && (idx == 0))
                {
                    return strValue;
                }
                // Past the end, count is clamped to what remains after idx. Example: Copy("hello",
                // 1, 10) copies 4 characters and returns "ello".
                int length = flag ? count : (strValue.Length - idx);
                Char[] destination = new char[length];
                strValue.CopyTo(idx, destination, 0, length);
                return CharToString(destination);
            }
            else
            {
                return String.Empty;
            }
        }
        /// <summary>
        /// effectue un <see cref="String.Trim()"/> 
        /// </summary>
        /// <remarks>Permet de retourner une chaîne nulle sans génération d'erreur</remarks>
        /// <param name="_Value">Source</param>
        /// <returns>chaîne nettoyé</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        /// <exception cref="System.ArgumentNullException">La chaîne est null.</exception>
        public static String Trim(String _Value)
        {
            if (_Value != null)
            {
                // Null passes through instead of throwing.
                return _Value.Trim();
            }
            else
            {
                return _Value;
            }
        }
        /// <summary>
        /// Ajoute dans une chaîne les caractère souhaiter
        /// </summary>
        /// <param name="str">La chaîne</param>
        /// <param name="encapsulstr">Le caractère a ajouter</param>
        /// <returns>Résultat de la chaîne</returns>
        public static String EncapsulString(String str, String encapsulstr)
        {
            return encapsulstr + str + encapsulstr;
        }
        /// <summary>
        /// effectue un <see cref="String.Trim()"/> 
        /// </summary>
        /// <remarks>Permet de retourner une chaîne nulle sans génération d'erreur</remarks>
        /// <param name="_Value">Source</param>
        /// <param name="_Occ">Les points a supprimer</param>
        /// <returns>chaîne nettoyé</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        public static String TrimSpe(this String _Value, String _Occ)
        {
            // A null _Occ falls back to trimming whitespace. An empty _Occ also trims whitespace,
            // because String.Trim with an empty array does so.
            if (_Occ == null)
            {
                return Trim(_Value);
            }
            else
            {
                if (_Value != null)
                {
                    return _Value.Trim(_Occ.ToCharArray());
                }
                else
                {
                    return _Value;
                }
            }
        }
        /// <summary>
        /// Transforme en majuscule une chaîne contient des caractères diatoniques
        /// </summary>
        /// <param name="s">Chaine à transformée</param>
        /// <returns>La chaîne transformée</returns>
        public static String UpperCaseWithRemovingDiacritics(string s)
        {
            if (s != null)
            {
                // Upper-cases with the current culture before the encoding step.
                s = UpperCase(s);
                // The text is encoded as ISO-8859-8 and the bytes are then read back as UTF-8.
                // Characters that the code page cannot hold turn into '?' on the encoding side.
                byte[] _byte = Encoding.GetEncoding("ISO-8859-8").GetBytes(s);
                s = Encoding.UTF8.GetString(_byte);
            }
            return s;
        }
        /// <summary>
        /// Transforme en majuscule une chaîne de type Origine
        /// </summary>
        /// <param name="_Value">Chaîne à transformée</param>
        /// <returns>La chaîne transformée</returns>                
        public static String UpperCase(String _Value)
        {
            if (_Value != null)
            {
                // Uses the current culture, so the result can differ between threads.
                return _Value.ToUpper();
            }
            else
            {
                return _Value;
            }
        }
        /// <summary>
        /// Transforme en minuscule une chaîne de type Origine
        /// </summary>
        /// <param name="_Value">Chaîne à transformée</param>
        /// <returns>La chaîne transformée</returns>
        public static string LowerCase(String _Value)
        {
            if (_Value != null)
            {
                return _Value.ToLower();
            }
            else
            {
                return _Value;
            }
        }
        /// <summary>
        /// Méthode de supprimer les espaces inutilles et de mise en minuscules d'une chaîne
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <returns>Chaîne formatée</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        /// <exception cref="System.ArgumentNullException">La chaîne est null.</exception>
        public static String TrimLowerCase(String _Value)
        {
            if (_Value == null)
            {
                return _Value;
            }
            else
            {
                // Trims before lower-casing; both steps use the current culture.
                return LowerCase(Trim(_Value));
            }
        }
        /// <summary>
        /// Méthode de supprimer les espaces inutilles, de mise en minuscule en utilisant 
        /// le mode invariant Culturel du Framework et retourner la chaîne formatée
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <returns>Chaîne formatée</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        /// <exception cref="System.ArgumentNullException">La chaîne est null.</exception>
        public static String TrimToLowerInvariant(String _Value)
        {
            if (_Value == null)
            {
                return _Value;
            }
            else
            {
                // Invariant culture, so the result does not depend on the thread's culture.
                return _Value.ToLowerInvariant().Trim();
            }
        }
        /// <summary>
        /// Méthode de supprimer les espaces inutilles, de mise en majuscule en utilisant 
        /// le mode invariant Culturel du Framework et retourner la chaîne formatée
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <returns>Chaîne formatée</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        /// <exception cref="System.ArgumentNullException">La chaîne est null.</exception>
        public static String TrimToUpperInvariant(String _Value)
        {
            if (_Value == null)
            {
                return _Value;
            }
            else
            {
                return _Value.ToUpperInvariant().Trim();
            }
        }
        /// <summary>
        /// Méthode mette en majuscule une chaîne de caractère
        /// </summary>
        /// <param name="_Value">Chaîne</param>
        /// <returns>Chaîne formatée</returns>
        /// <exception cref="System.ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        /// <exception cref="System.ArgumentNullException">La chaîne est null.</exception>
        public static String TrimUpperCase(this String _Value)
        {
            if (_Value == null)
            {
                return _Value;
            }
            else
            {
                return UpperCase(Trim(_Value));
            }
        }
        /// <summary>
        /// Ajoute une chaîne dans une chaîne
        /// </summary>
        /// <param name="Chaine"><see cref="System.String"/></param>
        /// <param name="souschaine"><see cref="System.String"/></param>
        /// <param name="IndexIn"><see cref="System.Int32"/></param>
        /// <returns><see cref="System.String"/></returns>
        /// <exception cref="System.InvalidOperationException">L'instance actuelle de <see cref="System.String"/> , <paramref name="Chaine" /> , est null.</exception>
        /// <exception cref="System.ArgumentException">Le résultat de l'opération est null ou une chaîne de longueur nulle.</exception>  
        public static String Insert(String Chaine, String souschaine, int IndexIn)
        {
            // Returns the original string when the insertion was not done, so the caller cannot
            // tell a skipped insert from one that changed nothing.
            String _Result = Chaine;
            if (Insert(ref _Result, souschaine, IndexIn))
            {
                return _Result;
            }
            else
            {
                return Chaine;
            }
        }
        /// <summary>
        /// Ajoute une chaîne dans une chaîne
        /// </summary>
        /// <param name="Retour"><see cref="System.String"/></param>
        /// <param name="SousChaine"><see cref="System.String"/></param>
        /// <param name="IndexIn"><see cref="System.Int32"/></param>
        /// <returns>True --> si effectué</returns>
        /// <exception cref="System.InvalidOperationException">L'instance actuelle de <see cref="System.String"/> , <paramref name="Chaine" /> , est null.</exception>
        /// <exception cref="System.ArgumentException">Le résultat de l'opération est null ou une chaîne de longueur nulle.</exception>        
        public static bool Insert(ref String Retour, String SousChaine, int IndexIn)
        {
            // A null target or a null insert leaves Retour unchanged and returns false, instead of
            // throwing.
            if ((Retour != null) && (SousChaine != null))
            {
                // An IndexIn outside 0..Length still throws ArgumentOutOfRangeException from
                // String.Insert.
                Retour = Retour.Insert(IndexIn, SousChaine);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Supprime une chaîne dans une chaîne
        /// </summary>
        /// <param name="_Value">Chaîne de type Origine</param>
        /// <param name="Index">index</param>
        /// <param name="Count">taille a supprimer</param>
        /// <returns><see cref="String"/></returns>
        /// <exception cref="ITCFonctionsException">startIndex ou count est negatif. Ou la somme de startIndex et de count est supérieur a la longueur de la chaîne source</exception>
        public static String Delete(this String _Value, int Index, int Count)
        {
            try
            {
                // Any failure of Remove is wrapped in ITCFonctionsException, and its message
                // reports the string, its length, Index and Count.
                return (_Value.Remove(Index, Count));
            }
            catch (Exception ex)
            {
                // The message reads _Value.Length, so a null _Value throws a
                // NullReferenceException while the message is built, and the wrap is never thrown.
                throw new ITCFonctionsException(Format("Vérifiez vos parametres : \r Chaine --> {0} \r Taille  --> {1} \r Index --> {2} \r Count {2} --> {3}", _Value, _Value.Length, Index, Count), ex);
            }
        }
        /// <summary>
        /// Supprime une chaîne dans une chaîne
        /// </summary>
        /// <param name="_Result"><see cref="String"/></param>
        /// <param name="_Value"><see cref="String"/></param>
        /// <param name="Index"><see cref="Int32"/></param>
        /// <param name="Count"><see cref="Int32"/></param>
        /// <exception cref="ITCFonctionsException">startIndex ou count est negatif. 
        /// Ou la somme de startIndex et de count est supérieur a la longueur de la chaîne source</exception>

        public static void Delete(
                                    ref String _Result,
                                    String _Value,
                                    int Index,
                                    int Count)
        {
            // Assigns the result to _Result and leaves _Value as it was.
            _Result = Delete(_Value, Index, Count);
        }

        /// <summary>
        /// Méthode permettant de formater le contenu d'une chaine
        /// </summary>
        /// <param name="_Value">chaine a formater</param>
        /// <param name="_Param">Paramètres</param>
        /// <returns>Retourne la chaine formatée</returns>
        /// <see cref="String.Format"/>
        public static String Format(this String _Value, params Object[] _Param)
        {
            // Vérification CultureProfile.SpecificCulture
            if (Thread.CurrentThread.CurrentUICulture.IsNeutralCulture)
            {
                // Isneutral
                return String.Format(_Value, _Param);
            }
            else
            {
                // A specific UI culture is passed as the format provider. A neutral one is not,
                // and String.Format then uses the current culture. Note that this follows
                // CurrentUICulture, not CurrentCulture.
                return String.Format(Thread.CurrentThread.CurrentUICulture, _Value, _Param);
            }
        }
        /// <summary>
        /// Méthode permettant de formater le contenu d'une chaine avec un povider
        /// </summary>
        /// <param name="provider">object implémentant l'interface IFormatProvider</param>
        /// <param name="format">String de format</param>
        /// <param name="_Param">Paramètres de format</param>
        /// <returns>retourne le string formaté</returns>
        /// <see cref="String.Format"/>
        public static String Format(IFormatProvider provider, String format, params Object[] _Param)
        {
            return String.Format(provider, format, _Param);
        }
        #endregion
        #region Remplacement de chaînes
        /// <summary>
        /// Remplace une sous-chaîne dans une chaîne sans tenir compte de la casse
        /// </summary>
        /// <param name="_Chaine">Chaîne où se trouve la sous chaîne</param>
        /// <param name="_OldChaine">La sous chaîne à remplacée</param>
        /// <param name="_NewChaine">La sous chaîne de remplacement</param>
        /// <returns>Chaîne résultante</returns>
        /// <remarks>Utilisation de <see cref="UpperCase(String)"/></remarks>
        /// <see cref="StringReplace(System.String, System.String, System.String, System.Boolean)"/> 
        /// <exception cref="ArgumentOutOfRangeException">Index was out of range. Must be non-negative and less than the size of the collection.</exception>
        public static String StringReplaceIgnoreCase(this String _Chaine, String _OldChaine, String _NewChaine)
        {
            // Matches are searched in an upper-cased copy, while the text that is kept comes from
            // _Chaine with its original case. This relies on UpperCase keeping the length of the
            // string, as the index mapping needs it.
            String _CHAINESEARCH = UpperCase(_Chaine);                                   //MODIF_MEMOPS
            String _RESULT = _Chaine;
            String _OldSEARCH = UpperCase(_OldChaine);      //MODIF_MEMOPS
            int i = -1;

            StringBuilder _STRTMP = new StringBuilder(_OldChaine);

            for (int k = 0; k < _STRTMP.Length; k++)
            {
                // Builds a mask of '¤' characters with the same length as _OldChaine. Overwriting
                // each match with this mask keeps every later index in _CHAINESEARCH and _RESULT
                // aligned.
                _STRTMP[k] = '¤';
            }

            if (_STRTMP.Length == 0)
            {
                return _RESULT;
            }

            i = _CHAINESEARCH.IndexOf(_OldSEARCH);

            while (i != -1)
            {
                // The upper-cased search copy and the result are edited at the same index and by
                // the same length, so a match found in the search copy always sits at the same
                // place in _RESULT.
                _CHAINESEARCH = Delete(_CHAINESEARCH, i, _STRTMP.Length);
                _RESULT = Delete(_RESULT, i, _STRTMP.Length);
                // The mask also goes into the search copy, so the next IndexOf cannot find the
                // same match again and the loop moves forward.
                _CHAINESEARCH = _CHAINESEARCH.Insert(i, _STRTMP.ToString());
                _RESULT = _RESULT.Insert(i, _STRTMP.ToString());

                i = _CHAINESEARCH.IndexOf(_OldSEARCH);
            }

            // Swaps every mask for the new text in one step, after all positions are fixed.
            // Replacing earlier could shift the indices whenever _NewChaine and _OldChaine differ
            // in length. Example: "Abc abc" with "ABC" becomes "¤¤¤ ¤¤¤", then each "¤¤¤" becomes
            // _NewChaine.
            return _RESULT.Replace(_STRTMP.ToString(), _NewChaine);
        }

        /// <summary>
        /// Remplace une sous-chaîne dans une chaîne   
        /// </summary>        
        /// <param name="_Chaine">chaîne où se trouve la sous chaîne</param>
        /// <param name="_OldChaine">la sous chaîne à remplacée</param>
        /// <param name="_NewChaine">la sous chaîne de remplacement</param>
        /// <param name="_IgnoreCase">indique si la recherche de la valeur à remplacée ne doit pas distinguée la casse</param>
        /// <returns>Chaîne résultante</returns>
        /// <remarks>Remplace <see cref="StringReplaceIgnoreCase(System.String, System.String, System.String)"/></remarks>
        public static String StringReplace(this String _Chaine, String _OldChaine, String _NewChaine, bool _IgnoreCase = false)
        {
            System.Text.RegularExpressions.RegexOptions options = (System.Text.RegularExpressions.RegexOptions.None);
            if (_IgnoreCase)
            {
                options = System.Text.RegularExpressions.RegexOptions.IgnoreCase;
            }
            // The pattern comes from RegexUtils with IncludeAndExclude, and _NewChaine is used as
            // a regex replacement, so '$' sequences in it are substitution tokens.
            System.Text.RegularExpressions.Regex rep = RegexUtils.NewFindRegex(_OldChaine, options,PatternFindRegexOption.IncludeAndExclude);
            return rep.Replace(_Chaine, _NewChaine);
        }
        /// <summary>
        /// Remplace une sous-chaîne ENTIERE dans une chaîne 
        /// </summary>
        /// <exception cref="ITCArgumentException"> Le paramètre _OldChaine contient des caractères autre que de l'"'alphanumérique" 
        /// <para> StringReplaceMotEntier n'utilise que des caractères : _OldChaine : -valeur de la _OldChaine-</para>
        /// </exception>
        /// <param name="_Chaine">chaîne où se trouve la sous chaîne</param>
        /// <param name="_OldChaine">la sous chaîne contenant uniquement de l'alphanumérique à remplacée</param>
        /// <param name="_NewChaine">la sous chaîne de remplacement</param>
        /// <param name="_IgnoreCase">indique si la recherche de la valeur à remplacée ne doit pas distinguée la casse</param>
        /// <returns>Chaîne résultante</returns>
        public static String StringReplaceMotEntier(String _Chaine, String _OldChaine, String _NewChaine, bool _IgnoreCase)
        {
            String _STrTemp = _OldChaine;
            System.Text.RegularExpressions.RegexOptions _Option = (System.Text.RegularExpressions.RegexOptions.None);

            if (_IgnoreCase)
            {
                // With IgnoreCase the upper-casing does not change what matches, because the regex
                // itself ignores case.
                _STrTemp = UpperCase(_STrTemp);
                _Option = (System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            }

            // The old text must be letters only, so it goes into the pattern with no regex
            // escaping. Empty text passes this check and yields the pattern "\b()\b".
            if (IsCaractereOnly(_STrTemp))
            {
                // \b limits matches to whole words. Example: "cat" matches in "a cat." but not in
                // "concat".
                System.Text.RegularExpressions.Regex _RE = new System.Text.RegularExpressions.Regex(Format("\\b({0})\\b", _STrTemp), _Option);
                return _RE.Replace(_Chaine, _NewChaine);
            }
            else
            {
                // The message reports the value as the caller passed it, before any upper-casing.
                throw new ITCArgumentException(String.Format(STR_StringReplaceMotEntierNutiliseQueDesCaractères_O, _OldChaine));
            }
        }
        /// <summary>
        /// Remplace une sous-chaîne dans une chaîne 
        /// </summary>
        /// <param name="_Chaine">chaîne où se trouve la sous chaîne</param>
        /// <param name="_OldChaine">la sous chaîne à remplacée</param>
        /// <param name="_NewChaine">la sous chaîne de remplacement</param>
        /// <param name="_Option"><see cref="TTypeReplace"/></param>
        /// <returns>Chaîne résultante</returns>
        public static String StringReplace(this String _Chaine, String _OldChaine, String _NewChaine, TTypeReplace _Option)
        {
            // Whole-word mode wins over plain mode, and IgnoreCase is passed through as a flag.
            if (IsMotEntier(_Option))
            {
                return StringReplaceMotEntier(_Chaine, _OldChaine, _NewChaine, IsIgnoreCase(_Option));
            }
            else
            {
                if (IsIgnoreCase(_Option))
                {
                    return StringReplaceIgnoreCase(_Chaine, _OldChaine, _NewChaine);
                }
                else
                {
                    // Ordinal replacement that respects case.
                    return _Chaine.Replace(_OldChaine, _NewChaine);
                }
            }
        }

        #endregion
        #region Conversion de x en String

        private static string InnerObjectToString(object in_Value, String in_StringDefaut)
        {
            if (in_Value != null)
            {
                // Convert.ToString uses the current culture for numbers and dates.
                return System.Convert.ToString(in_Value);
            }
            else
            {
                return in_StringDefaut;
            }
        }
        private static string InnerArrayObjectToString(object[] in_Array, String in_StringDefaut)
        {
            // An empty array gives an empty string, not the null marker.
            int len = in_Array.Length;

            if (len == SYSNUM.NUM_0)
            {
                return String.Empty;

            }
            else
            {
                // Starts with room for about 12 characters per element to cut down on buffer
                // growth; the builder still grows if needed.
                StringBuilder sb = new StringBuilder(len * 12);

                // All elements but the last are followed by ", ", and the last is appended alone,
                // so the result has no trailing separator. Example: [1, null, "x"] gives "1, null,
                // x".
                for (int i = SYSNUM.NUM_0; i < (len - SYSNUM.NUM_1); i++)
                {
                    sb.Append(InnerObjectToString(in_Array[i], in_StringDefaut)).Append(Cst_CommaSpace);
                }
                return sb.Append(InnerObjectToString(in_Array[(len - SYSNUM.NUM_1)], in_StringDefaut)).ToString();
            }
        }

        /// <summary>
        /// Méthode de transformation d'un tableau d'object en chaîne
        /// </summary>
        /// <param name="in_Array">Tableau à transformer</param>
        /// <returns>Chaîne formatée</returns>
        /// <remarks>Les valeurs à null sont par "null"</remarks>
        public static string ObjectToString(this object[] in_Array)
        {
            // Nulls appear as the text "null" (CstDefautStringNullObject).
            return InnerArrayObjectToString(in_Array, CstDefautStringNullObject);
        }

        /// <summary>
        /// Méthode de transformation d'un tableau d'object en chaîne
        /// </summary>
        /// <param name="in_Array">Tableau à transformer</param>
        /// <param name="in_StringDefaut">Valeur quand on trouve une valeur nulle</param>
        /// <returns>Chaîne formatée</returns>
        /// <exception cref="ITCArgNullException">in_StringDefaut ne peut être à null</exception>
        public static string ObjectToString(this object[] in_Array, String in_StringDefaut)
        {
            // The default text must not be null, otherwise the output could not show where null
            // elements were.
            if (in_StringDefaut == null)
            {
                throw new ITCArgNullException("in_StringDefaut doit être définie --> in_StringDefaut à null!");
            }
            return InnerArrayObjectToString(in_Array, in_StringDefaut);
        }

        /// <summary>
        /// Méthode de convertion d'un objet en chaîne
        /// </summary>
        /// <param name="in_Value">object à convertir</param>
        /// <returns>Valeur de l'objet en chaîne. Si la valeur est nulle <see cref="CstDefautStringNullObject"/>"/> est retournée.</returns>
        public static string ObjectToString(this object in_Value)
        {
            return InnerObjectToString(in_Value, CstDefautStringNullObject);
        }
        /// <summary>
        /// Méthode de convertion d'un objet en chaîne
        /// </summary>
        /// <param name="in_Value">object à convertir</param>
        /// <param name="in_StringDefaut">string par défaut si object null</param>
        /// <returns>Valeur de l'objet en chaîne. Si la valeur est nulle in_StringDefaut est retournée</returns>
        public static string ObjectToString(this object in_Value, String in_StringDefaut)
        {
            if (in_StringDefaut == null)
            {
                throw new ITCArgNullException("in_StringDefaut doit être définie --> in_StringDefaut à null!");
            }
            return InnerObjectToString(in_Value, in_StringDefaut);
        }
        #endregion
        #region Conversion de String en byte[]

        /// <summary>
        /// Conversion d'un string dans un byte[] avec un encodage
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <param name="in_Encoding">Encodeur</param>
        /// <returns><see cref="System.Byte"/><![CDATA[[]]]></returns>      
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné ou !in_Encoding</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (StringToByte)</exception>
        private static Byte[] InnerStringToByte(String in_Flux, Encoding in_Encoding)
        {
            try
            {
                // The try covers only the encoding call.
                return in_Encoding.GetBytes(in_Flux);
            }
            catch (ArgumentNullException rw)
            {
                throw new ITCArgNullException("(StringToByte) in_Flux n'est pas assigné (String)", rw);
            }
            catch (Exception ex)
            {
                throw new ITCException("Une erreur est sur venue (StringToByte)", ex);
            }
        }

        /// <summary>
        /// Conversion d'un byte[] dans un string avec un encodage
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <param name="in_Encoding">Encodeur</param>
        /// <returns><see cref="System.String"/></returns>
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné ou Vide</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (ByteToString)</exception>
        private static String InnerByteToString(Byte[] in_Flux, Encoding in_Encoding)
        {
            try
            {
                return in_Encoding.GetString(in_Flux);
            }
            catch (ArgumentNullException ex2)
            {
                throw new ITCArgNullException("(ByteToString) in_Flux n'est pas assigné (byte[])", ex2);
            }
            catch (Exception ex)
            {
                throw new ITCException("Une erreur est sur venue (ByteToString)", ex);
            }
        }

        /// <summary>
        /// Conversion d'un string dans un byte[] avec un encodage
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <param name="in_Encoding">Encodeur</param>
        /// <returns><see cref="System.Byte"/><![CDATA[[]]]></returns>
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné ou in_Encoding null</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (StringToByte)</exception>
        public static byte[] StringToByte(string in_Flux, Encoding in_Encoding)
        {
            // The encoding is checked here because the inner helper would report a null encoding
            // as if the flux were null.
            if (in_Encoding == null)
            {
                throw new ITCArgNullException("Conversion impossible (StringToByte). Aucun encodage définie!");
            }
            return InnerStringToByte(in_Flux, in_Encoding);
        }
        /// <summary>
        /// Conversion d'un string dans un byte[] avec encodage ASCII
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>        
        /// <returns><see cref="System.Byte"/><![CDATA[[]]]></returns>
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (StringToByte)</exception>
        public static byte[] StringToByte_ASCII(string in_Flux)
        {
            // Encoding.ASCII turns every character above 127 into '?', so the conversion cannot be
            // reversed for non-ASCII text.
            return InnerStringToByte(in_Flux, Encoding.ASCII);
        }
        /// <summary>
        /// Conversion d'un string dans un byte[] avec encodage UTF8
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>        
        /// <returns><see cref="System.Byte"/><![CDATA[[]]]></returns>        
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (StringToByte)</exception>
        public static byte[] StringToByte_UTF8(string in_Flux)
        {
            return InnerStringToByte(in_Flux, Encoding.UTF8);
        }
        /// <summary>
        /// Conversion d'un string dans un byte[] avec encodage Unicode
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>        
        /// <returns><see cref="System.Byte"/><![CDATA[[]]]></returns>
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (StringToByte)</exception>
        public static byte[] StringToByte_Unicode(string in_Flux)
        {
            return InnerStringToByte(in_Flux, Encoding.Unicode);
        }
        #endregion
        #region Conversion de byte[] en string
        /// <summary>
        /// Conversion d'un Byte[] dans un String avec un encodage
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <param name="in_Encoding">Encodeur</param>
        /// <returns>Chaîne définie dans <see cref="System.String"/></returns>        
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné ou in_Encoding null</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (ByteToString)</exception>
        public static String ByteToString(Byte[] in_Flux, Encoding in_Encoding)
        {
            if (in_Encoding == null)
            {
                throw new ITCArgNullException("Conversion impossible (StringToByte_Unicode). Aucun encodage définie!");
            }
            return InnerByteToString(in_Flux, in_Encoding);
        }
        /// <summary>
        /// Conversion d'un Byte[] dans un String avec encodage ASCII
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <returns>Chaîne définie dans <see cref="System.String"/></returns>        
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue</exception>
        public static string ByteToString_ASCII(byte[] in_Flux)
        {
            // Goes through ByteToString so the null encoding check also runs on the fixed
            // encodings.
            return ByteToString(in_Flux, Encoding.ASCII);
        }
        /// <summary>
        /// Conversion d'un Byte[] dans un String avec encodage Unicode
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <returns>Chaîne définie dans <see cref="System.String"/></returns>        
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (ByteToString)</exception>
        public static String ByteToString_Unicode(Byte[] in_Flux)
        {
            return ByteToString(in_Flux, Encoding.Unicode);
        }
        /// <summary>
        /// Conversion d'un Byte[] dans un String avec encodage UTF8
        /// </summary>
        /// <param name="in_Flux">flux à envoyer</param>
        /// <returns>Chaîne définie dans <see cref="System.String"/></returns>        
        /// <exception cref="ITCArgNullException">in_Flux n'est pas assigné</exception>
        /// <exception cref="ITCException">Une erreur est sur venue (ByteToString)</exception>
        public static String ByteToString_UTF8(Byte[] in_Flux)
        {
            return ByteToString(in_Flux, Encoding.UTF8);
        }
        #endregion
        #region Encodage en Base64
        /// <summary>
        /// Encoding an array of bytes in Base64
        /// </summary>
        /// <param name="in_Flux">Flux à encoder</param>
        /// <param name="options">Options de formatage</param>
        /// <returns>Chaîne encoder</returns>
        /// <remarks>byte[] -> string</remarks>
        public static String EncodeTo64(byte[] in_Flux, ITCBase64FormattingOptions options)
        {
            // Reads the encoder without a lock; it uses whatever instance is current at the moment
            // of the call.
            return currentBase64Encoder.ToBase64(in_Flux, options);
        }
        public static IITCBase64Encoder CurrentBase64Encoder
        {
            set
            {
                // The lock makes the check, the release of the old encoder and the swap one step
                // for concurrent setters. Readers in EncodeTo64 take no lock.
                lock (typeof(STRUtils))
                {
                    // A null encoder is refused, so currentBase64Encoder never becomes null once
                    // set.
                    if (value == null)
                    {
                        throw new ITCArgNullException("CurrentBase64Encoder");
                    }
                    else if (value != currentBase64Encoder)
                    {
                        // The previous encoder is released before the new one is stored.
                        ClassUtils.FreeAndNull<IITCBase64Encoder>(ref currentBase64Encoder);
                        currentBase64Encoder = value;
                    }
                }
            }
        }

        /// <summary>
        /// Default encoder in use until a caller sets CurrentBase64Encoder.
        /// </summary>
        private static IITCBase64Encoder currentBase64Encoder = new WrapBase64Encoder();

        #endregion
        #region Methode TransformToAlphaNum
        /// <summary>
        /// Méthode de remplacement des caractères Diatonique
        /// </summary>
        /// <param name="value">Chaîne à traitée</param>
        /// <returns>résultat du remplacement</returns>
        public static String ReplaceDiatoniqueChar(this String value)
        {
            if (!IsNullOrEmpty(value))
            {
                // Encodes with code page 1251 and decodes the bytes as ASCII, which turns every
                // byte above 127 into '?'. The output always has the same length as the input and
                // holds only ASCII.
                Byte[] _byte = Encoding.GetEncoding(1251).GetBytes(value);
                String _Result = Encoding.ASCII.GetString(_byte);
                return _Result;
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère alpha numérique
        /// </summary>
        /// <param name="patternInvalidChar">motif des caractères invalide <seealso cref="cst_InvalidChar"/>, <seealso cref="cst_OnlyNum"/>, <seealso cref="cst_InvalidCharFileName"/> </param>
        /// <param name="source">Chaîne à transformer</param>
        /// <param name="isReplaceDiatoniqueChar">
        /// <para>True : Traite les caractères diatoniques </para>
        /// <para>Sinon : n'effectue pas de transformation</para>
        /// </param>
        /// <param name="replacevalue">
        /// Symbole à remplacer
        /// <para>Si la chaîne n'est pas alpha numérique</para>
        /// </param>
        /// <returns>Retourne la chaîne formatée en alpha numérique</returns>
        public static string TransformToAlphaNum(string patternInvalidChar, string source, bool isReplaceDiatoniqueChar, string replacevalue)
        {
            return TransformToAlphaNum(
                                        patternInvalidChar,
                                        (RegexOptions.IgnoreCase | RegexOptions.Multiline),
                                        source,
                                        isReplaceDiatoniqueChar,
                                        replacevalue);
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère alpha numérique
        /// </summary>
        /// <param name="patternInvalidChar">motif des caractères invalide <seealso cref="cst_InvalidChar"/>, <seealso cref="cst_OnlyNum"/>, <seealso cref="cst_InvalidCharFileName"/> </param>
        /// <param name="options">options de regexplression</param>
        /// <param name="source">Chaîne à transformer</param>
        /// <param name="isReplaceDiatoniqueChar">
        /// <para>True : Traite les caractères diatoniques </para>
        /// <para>Sinon : n'effectue pas de transformation</para>
        /// </param>
        /// <param name="replacevalue">
        /// Symbole à remplacer
        /// <para>Si la chaîne n'est pas alpha numérique</para>
        /// </param>
        /// <returns>Retourne la chaîne formatée en alpha numérique</returns>
        public static string TransformToAlphaNum(string patternInvalidChar, RegexOptions options, string source, bool isReplaceDiatoniqueChar, string replacevalue)
        {
            // Builds a new Regex on each call, unlike the overloads that reuse the compiled static
            // patterns.
            return TransformToAlphaNum(new Regex(patternInvalidChar, options), source, isReplaceDiatoniqueChar, replacevalue); 
        }
        public static string TransformToAlphaNum(Regex regEx, string source, bool isReplaceDiatoniqueChar, string replacevalue)
        {
            // replacevalue is checked before source, so a null replacevalue throws even for an
            // empty source.
            if (replacevalue == null)
            {
                throw new ITCArgNullException(STR_Replacevalue);
            }
            else if (IsNullOrEmpty(source))
            {
                return source;
            }
            else
            {
                string result;
                if (isReplaceDiatoniqueChar)
                {
                    result = ReplaceDiatoniqueChar(source);
                }
                else
                {
                    result = (source);
                }

                // A helper built for a single call holds the replacement text used by the
                // MatchEvaluator, and using disposes it.
                using (StaticReplaceInvalidCharClass srepci = new StaticReplaceInvalidCharClass(replacevalue, regEx))
                {
                    result = srepci.Transform(result);
                }

                return result;
            }
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère alpha numérique
        /// </summary>
        /// <param name="source">Chaîne à transformer</param>
        /// <returns>Retourne la chaîne formatée en alpha numérique</returns>
        /// <exception cref="ITCArgNullException">replacevalue is null</exception>
        /// <remarks>
        /// Si la chaîne est null ou empty du string est retourné
        /// <see cref="ReplaceDiatoniqueChar"/>
        /// </remarks>
        public static String TransformToAlphaNum(String source)
        {
            // Accented characters are converted first, and every character outside a-z, A-Z and
            // 0-9 is removed.
            return TransformToAlphaNum(source, true, string.Empty);
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère numérique
        /// </summary>
        /// <param name="source">Chaîne à transformer</param>
        /// <returns>Retourne la chaîne formatée en caractère numérique</returns>
        /// <exception cref="ITCArgNullException">replacevalue is null</exception>
        /// <remarks>
        /// <para>Si la chaîne est null ou empty du string est retourné</para>
        /// <see cref="ReplaceDiatoniqueChar"/>
        /// </remarks>
        public static string TransformToNum(string source)
        {
            // Only 0-9 is kept; everything else is removed.
            return TransformToNum(source, true, string.Empty);
        }

        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère alpha numérique
        /// </summary>
        /// <param name="source">Chaîne à transformer</param>
        /// <param name="isReplaceDiatoniqueChar">
        /// <para>True : Traite les caractères diatoniques </para>
        /// <para>Sinon : n'effectue pas de transformation</para>
        /// </param>
        /// <param name="replacevalue">
        /// Symbole à remplacer
        /// <para>Si la chaîne n'est pas alpha numérique</para>
        /// </param>
        /// <returns>Retourne la chaîne formatée en alpha numérique</returns>
        /// <exception cref="ITCArgNullException">replacevalue is null</exception>
        /// <remarks>
        /// Si la chaîne est null ou empty du string est retourné
        /// </remarks>
        /// <see cref="ReplaceDiatoniqueChar"/>
        public static String TransformToAlphaNum(String source, bool isReplaceDiatoniqueChar, String replacevalue)
        {
            return TransformToAlphaNum(rxInvalidChar, source, isReplaceDiatoniqueChar, replacevalue);
        }

        public static string TransformToFileName(this string source, bool isReplaceDiatoniqueChar, string replacevalue)
        {
            // Letters, digits, '-' and '_' are kept; everything else becomes replacevalue.
            return TransformToAlphaNum(rxInvalidFileName, source, isReplaceDiatoniqueChar, replacevalue);
        }


        /// <summary>
        /// Méthode de transformation d'une chaîne en caractère numérique
        /// </summary>
        /// <param name="source">Chaîne à transformer</param>
        /// <param name="isReplaceDiatoniqueChar">
        /// <para>True : Traite les caractères diatoniques </para>
        /// <para>Sinon : n'effectue pas de transformation</para>
        /// </param>
        /// <param name="replacevalue">
        /// Symbole à remplacer
        /// <para>Si la chaîne n'est pas alpha numérique</para>
        /// </param>
        /// <returns>Retourne la chaîne formatée en caractère numérique</returns>
        /// <exception cref="ITCArgNullException">replacevalue is null</exception>
        /// <remarks>
        /// <para>Si la chaîne est null ou empty du string est retourné</para>
        /// </remarks>
        /// <see cref="ReplaceDiatoniqueChar"/>
        public static string TransformToNum(string source, bool isReplaceDiatoniqueChar, string replacevalue)
        {
            return TransformToAlphaNum(rxOnlyNum, source, isReplaceDiatoniqueChar, replacevalue);
        }

        #endregion
        #region Methode String to TypesComports.
        /// <summary>
        /// Convertie une chaîne de caractère en booléen
        /// </summary>
        /// <param name="value"><see cref="System.String"/></param>
        /// <param name="result"><see cref="System.Boolean"/></param>
        /// <returns>True -->  Si parsé sinon false</returns>
        public static bool BooleanTryParse( string value, out bool result)
        {
            // No custom true/false pairs, and false as the default when parsing fails.
            return BooleanTryParse(value,false, out result, new StringTrueFalse[SYSNUM.NUM_0]);
        }
        /// <summary>
        /// Convertie une chaîne en booléen
        /// </summary>
        /// <param name="value">Chaîne à convertir</param>
        /// <param name="result">Résultat de la convertion</param>
        /// <param name="defaultValue">Valeur par défaut</param>
        /// <param name="stringTrueFalse">
        /// <para>Tableaux de valeurs true/false</para>
        /// <para><see cref="System.Boolean"/></para>
        /// </param>
        /// <returns>Vrai si la convertion réussie sion faux </returns>
        public static bool BooleanTryParse(string value, bool defaultValue, out bool result, params StringTrueFalse[] stringTrueFalse)
        {
            // Tries the inputs in a fixed order: first bool.TryParse ("true"/"false",
            // case-insensitive), then "1"/"0", then each caller-supplied StringTrueFalse in array
            // order. The first that succeeds wins.
            if (bool.TryParse(value, out result))
            {
                return true;
            }
            else if (!IsNullOrEmpty(value))
            {
                // Compares "0" and "1" ordinally and ignoring case, so the check does not depend
                // on the current culture.
                if (FalseStringInt.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    result = false;
                    return true;
                }
                else if (TrueStringInt.Equals(value, StringComparison.OrdinalIgnoreCase))
                {
                    result = true;
                    return true;
                }
            }
            // Custom pairs are only tried after the built-in forms fail. They receive defaultValue
            // and may overwrite result before failing.
            if (CollectionUtils.IsElementArray(stringTrueFalse))
            {
                foreach (StringTrueFalse stt in stringTrueFalse)
                {
                    if (stt.TryParse(value, defaultValue, out result))
                    {
                        return true;
                    }
                }
            }
            // On failure result is reset to defaultValue, so the caller never sees a value left
            // behind by a failed TryParse.
            result = defaultValue;
            return false;
        }
        #endregion
        #region Méthode de transormation et de formattage de chaîne
        /// <summary>
        /// Removes every "\r" and every "\n" one by one, so "a\r\nb" becomes "ab", with no space
        /// put in their place.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex _DeleteCRLB = new Regex(@"[\r\n]", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.CultureInvariant);//05/21/2010
        /// <summary>
        /// Méthode de suppression des methodes RC et LB
        /// </summary>
        /// <remarks>
        /// <para>Remplace chaque retour chariot et saut de ligne par String.Empty</para>
        /// </remarks>
        /// <returns>
        /// La chaîne transformé dépouiller des "retours chariots" et "sauts de ligne"
        /// </returns>
        public static string DeleteCRLB(string value)
        {
            // Null and empty pass through unchanged.
            if (IsNullOrEmpty(value))
            {
                return value;
            }
            return _DeleteCRLB.Replace(value, string.Empty);
        }
        /// <summary>
        /// Méthode de nettoyage de la chaîne
        /// </summary>
        /// <returns>Chaîne formatée</returns>
        /// <see cref="StringToArrayString(System.String,System.String,System.StringSplitOptions)"/>
        /// <see cref="Trim"/>
        /// <see cref="StringToArrayString(System.String,System.String,System.StringSplitOptions,System.Boolean)"/>
        /// <exception cref="ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        public static String CleanString(this String value)
        {
            if (value == null)
            {
                return null;
            }

            // The first split on single spaces with RemoveEmptyEntries, then the join with one
            // space, collapses every run of spaces into one. Tabs and other whitespace are left as
            // they are.
            String[] _TABval = StringToArrayString(value, ITCDefSeparateurChaine, StringSplitOptions.RemoveEmptyEntries);
            // Splits on CRLF and removes empty entries, so blank lines disappear. A lone "\r" or
            // "\n" is not a separator here.
            _TABval = StringToArrayString(ArrayStringToString(_TABval, ITCDefSeparateurChaine), STRUtils.RTC, StringSplitOptions.RemoveEmptyEntries);

            //Supprime en trop sur le RTC
            for (int i = 0; i < _TABval.Length; i++)
            {
                // Trims each line, which removes the space left next to a CRLF after the space
                // collapse.
                _TABval[i] = STRUtils.Trim(_TABval[i]);
            }

            // Example: "a  b \r\n\r\n c" becomes "a b\r\nc".
            return ArrayStringToString(_TABval, STRUtils.RTC);
        }
        /// <summary>
        /// Methode de coupage de chaîne
        /// </summary>
        /// <param name="value">Chaîne à formater</param>
        /// <param name="charPerLigne">Nombre de caractère à conservé dans la chaîne transformée</param>
        /// <param name="clean">effectue un nettoyage de chaîne</param>
        /// <returns>Chaîne transormée</returns>
        /// <see cref="CleanString(System.String)"/>
        /// <see cref="StringToArrayString(System.String,System.String,System.StringSplitOptions)"/>
        /// <exception cref="ArgumentException">La chaîne  contient des caractères de la série A-Z ou a-z mais CMP_NLS n'est pas défini.</exception>
        public static String[] Cut(this string value, int charPerLigne, bool clean = false)
        {
            if (value == null)
            {
                return CollectionUtils.EmptyArray<string>();
            }

            String valueTemp = null;
            if (clean)
            {
                valueTemp = CleanString(value);
            }
            else
            {
                valueTemp = value;
            }
            // Splits on CRLF only and drops empty lines. Each remaining line is then cut on its
            // own, so a piece never spans two source lines.
            string[] _valueResult = StringToArrayString(valueTemp, RTC, StringSplitOptions.RemoveEmptyEntries);

            List<String> arrayTemp = new List<String>();
            foreach (string _item in _valueResult)
            {
                // clean is passed on to CutLigne unchanged.
                arrayTemp.AddRange(CutLigne(_item, charPerLigne, clean));
            }

            return arrayTemp.ToArray();
        }

        /// <summary>
        /// Cuts one line into pieces of at most charPerLigne characters, breaking on separators
        /// where possible. Worked example with charPerLigne 4: "abcdef ghi" becomes "abc-", "def",
        /// "ghi". The caller passes lines that hold no CRLF.
        /// </summary>
        private static string[] CutLigne(string value, int charPerLigne, bool clean)
        {
            const char TIRET6 = '-';
            String _value = value;

            List<string> arrayTemp = new List<String>();
            int _longueur = _value.Length;
            while (_longueur > charPerLigne)
            {
                int _lMax = charPerLigne;
                bool enCoupure = false;

                char _lastChar = _value[_lMax];
                while ((char.IsPunctuation(_lastChar)) || (char.IsLetter(_lastChar)) || (char.IsDigit(_lastChar)) || (char.IsNumber(_lastChar)))
                {
                    // Walks back from the cut position while the character there is a letter,
                    // digit or punctuation, so the line ends on a space or other separator.
                    // Example: "def ghi" with charPerLigne 4 starts on 'g' at index 4 and stops on
                    // the space at index 3.
                    --_lMax;
                    _lastChar = _value[_lMax];
                    // Reaching index 0 means the first charPerLigne characters hold no separator.
                    // The cut then goes back to charPerLigne, and the enCoupure path below
                    // hyphenates the word.
                    if (_lMax <= 0)
                    {
                        _lMax = charPerLigne;
                        enCoupure = true;
                        break;
                    }
                }

                if (enCoupure && _lMax > 1)
                {
                    // Keeps one column free for the hyphen, so the hyphenated line is still
                    // charPerLigne long. Example: "abcdefghi" with charPerLigne 4 gives "abc-",
                    // and the rest is "defghi".
                    _lMax--;
                    arrayTemp.Add(STRUtils.Trim(STRUtils.Copy(_value, 0, _lMax) + TIRET6));
                }
                else
                {
                    arrayTemp.Add(STRUtils.Trim(STRUtils.Copy(_value, 0, _lMax)));
                }
                // Drops exactly the characters that went into the line. On a hyphenated cut the
                // hyphen is not taken from the text, so the next line starts with the next letter
                // of the same word.
                _value = _value.Remove(0, _lMax);

                // Trims the start of the remainder so the next line never begins with the
                // separator it was cut on.
                _value = STRUtils.Trim(_value);

                _longueur = _value.Length;
            }

            if (_longueur > 0)
            {
                arrayTemp.Add(_value);
            }
            // Joins and splits the lines again through the two-argument StringToArrayString, which
            // uses RemoveEmptyEntries. A line that trimmed down to an empty string is dropped from
            // the result.
            _value = ArrayStringToString(arrayTemp.ToArray(), RTC);

            return StringToArrayString(_value, RTC);
        }
        /// <summary>
        /// Methode de coupage de chaîne
        /// </summary>
        /// <param name="value">Chaîne à formater</param>
        /// <param name="charPerLigne">Nombre de caractère à conservé dans la chaîne transformée</param>
        /// <param name="clean">effectue un nettoyage de chaîne</param>
        /// <param name="numberLigne">nombre de ligne à retourner</param>
        /// <returns>Chaîne transormée</returns>
        public static String[] Cut(this string value, int charPerLigne, bool clean, int numberLigne)
        {
            return Cut(value, charPerLigne, clean, numberLigne, StringSplitOptions.None);
        }
        /// <summary>
        /// Methode de coupage de chaîne
        /// </summary>
        /// <param name="value">Chaîne à formater</param>
        /// <param name="charPerLigne">Nombre de caractère à conservé dans la chaîne transformée</param>
        /// <param name="clean">effectue un nettoyage de chaîne</param>
        /// <param name="numberLigne">nombre de ligne à retourner</param>
        /// <param name="option">options de coupe de chaîne</param>
        /// <returns>Chaîne transormée</returns>
        public static string[] Cut(this string value, int charPerLigne, bool clean, int numberLigne, StringSplitOptions option)
        {
            // The cut lines come first; numberLigne then decides how many of them are kept.
            string[] strTemp = Cut(value, charPerLigne, clean);

            string[] strResult;
            if (CollectionUtils.IsElementArray(strTemp))
            {
                // Enough room for every line: with StringSplitOptions.None the array has exactly
                // numberLigne slots, and the slots after the last line stay null. With
                // RemoveEmptyEntries it has one slot per line. Example: 2 lines and numberLigne 4
                // give [l1, l2, null, null] or [l1, l2].
                if (numberLigne >= strTemp.Length)
                {
                    if (option == StringSplitOptions.None)
                    {
                        strResult = CollectionUtils.NewArray<string>(numberLigne);
                    }
                    else
                    {
                        strResult = CollectionUtils.NewArray<string>(strTemp.Length);
                    }

                    Array.Copy(strTemp, strResult, strTemp.Length);
                }
                else
                {
                    // Too many lines: only the first numberLigne lines are kept.
                    strResult = CollectionUtils.NewArray<string>(numberLigne);
                    Array.Copy(strTemp, strResult, strResult.Length);
                }
            }
            else if (option == StringSplitOptions.RemoveEmptyEntries)
            {
                strResult = CollectionUtils.EmptyArray<string>();
            }
            else
            {
                strResult = CollectionUtils.NewArray<string>(numberLigne);
            }
            return strResult;
        }
        /// <summary>
        /// Méthode de transformation d'une chaîne en tableau de chaîne
        /// </summary>
        /// <param name="value">Chaîne à formater</param>
        /// <param name="charPerLigne">Permet d'effectuer un découpage de la chaîne</param>
        /// <returns>Tableau de chaînes</returns>
        public static String[] StringToArrayString(this String value, int charPerLigne)
        {
            if (!IsNullOrEmpty(value))
            {
                // A size of zero or less is rejected here.
                if (charPerLigne <= SYSNUM.NUM_0)
                {
                    throw new ITCIndexOutOfRangeException(STR_CharPerLigne);
                }
                else if (value.Length <= charPerLigne)
                {
                    // A value that already fits comes back as a one-element array.
                    return (CollectionUtils.NewArray<string>(value));
                }
                else
                {
                    var strResult = new List<string>();
                    string str = value;

                    // Cuts fixed-size chunks with no regard for words; the last chunk holds the
                    // rest. Example: "abcdefg" with 3 gives "abc", "def", "g"; "abcdef" with 3
                    // gives "abc", "def".
                    do
                    {
                        strResult.Add(str.Substring(0, charPerLigne));
                        str = str.Remove(0, charPerLigne);
                    }
                    while (str.Length > charPerLigne);

                    strResult.Add(str);

                    return strResult.ToArray();
                }
            }
            else
            {
                // A null or empty value gives null, not an empty array, unlike Cut.
                return null;
            }
        }
        /// <summary>
        /// Méthode de rajout d'espace à la chaîne
        /// </summary>
        /// <param name="str">Chaîne à modifier</param>
        /// <param name="totalwith">Taille de la chaîne</param>
        /// <param name="isRightPadded">Rajout à la fin</param>
        /// <returns>Chaîne formatée</returns>
        public static String PadString(String str, int totalwith, bool isRightPadded)
        {
            return PadString(str, totalwith, ' ', isRightPadded, string.Empty);
        }

        /// <summary>
        /// Méthode de rajout d'espace à la chaîne
        /// </summary>
        /// <param name="str">Chaîne à modifier</param>
        /// <param name="totalwith">Taille de la chaîne</param>
        /// <param name="paddingChar">Spécifiée comme feuille de style</param>
        /// <param name="isRightPadded">Rajout à la fin</param>
        /// <returns>Chaîne formatée</returns>
        public static String PadString(String str, int totalwith, char paddingChar, bool isRightPadded)
        {
            return PadString(str, totalwith, paddingChar, isRightPadded, string.Empty);
        }
        /// <summary>
        /// Méthode de rajout d'espace à la chaîne
        /// </summary>
        /// <param name="str">Chaîne à modifier</param>
        /// <param name="totalwith">Taille de la chaîne</param>
        /// <param name="paddingChar">Spécifiée comme feuille de style</param>
        /// <param name="isRightPadded">Rajout à la fin</param>
        /// <param name="defaultStr">Chaîne par défaut si <paramref name="str"/> est à null</param>
        /// <returns>Chaîne formatée</returns>
        public static String PadString(String str, int totalwith, char paddingChar, bool isRightPadded, string defaultStr)
        {
            // Null and empty inputs are both replaced by defaultStr, and the padding overloads
            // pass string.Empty. A null defaultStr throws here.
            if (STRUtils.IsNullOrEmpty(str))
            {
                if (isRightPadded)
                {
                    // Padding never shortens: a string longer than totalwith comes back unchanged.
                    // Example: "ab" with 5 and '*' gives "ab***", or "***ab" when padded on the
                    // left.
                    return defaultStr.PadRight(totalwith, paddingChar);
                }
                else
                {
                    return defaultStr.PadLeft(totalwith, paddingChar);
                }
            }
            else
            {
                if (isRightPadded)
                {
                    return str.PadRight(totalwith, paddingChar);
                }
                else
                {
                    return str.PadLeft(totalwith, paddingChar);
                }
            }
        }
        /// <summary>
        /// Méthode de découpe de chaîne
        /// </summary>
        /// <param name="value">Chaîne de données à découpée</param>
        /// <param name="start">Index de départ</param>
        /// <param name="lenght">Longueur à extraire</param>
        /// <returns>Chaîne précédement découpée</returns>
        public static string Substring(string value, int start, int lenght)
        {
            if (value == null)
            {
                // A null value is treated as an empty string, so only start 0 with length 0 or
                // more can succeed.
                value = string.Empty;
            }

            // length is first clamped to the characters left after start. start is then
            // compared with the string length.
            lenght = Math.Min(value.Length - start, lenght);

            // Example: Substring("abcdef", 2, 10) clamps length to 4 and returns "cdef".
            // Substring("abc", 0, 10) returns "abc".
            if (start > value.Length)
            {
                throw new ITCArgumentException("start is greater than length");
            }
            return value.Substring(start, lenght);
        }

        /// <summary>
        /// Méthode de validation de contenu nul de chaîne ou contenu d'espaces
        /// </summary>
        /// <param name="value">Chaîne à contrôlée</param>
        /// <returns>
        /// ~ True --> la chaîne est null ou contient des espaces
        /// ~ False --> la chaîne n'est pas à null ou ne contient pas des espaces
        /// </returns>
        public static bool IsNullOrWhiteSpace(this string value)
        {
            // Delegates to _STRUtils.IsNullOrWhiteSpace.
            return _STRUtils.IsNullOrWhiteSpace(value);
        }
        #endregion
        #region outils de contrôles des noms de fichiers       
        /// <summary>
        /// NE PAS UTILISER si vous ne maitrisez pas le concept des expressions
        /// régulières. Remplace tous les caractères spéciaux par une chaine vide
        /// </summary>
        private static string ReplaceInvalidChar(System.Text.RegularExpressions.Match match)
        {
            // Used by GetValidFileName to delete every invalid match.
            return "";
        }

        public static System.Text.RegularExpressions.Regex InvalidFileNameChars
        {
            get
            {
                // Lazy creation. Two threads can both find the field null, and then each assigns a
                // regex; the last one wins and both are usable.
                if (invalidFileNameChars == null)
                {
                    lock (typeof(STRUtils))
                    {
                        invalidFileNameChars = RegexUtils.NewRegexInvalidFileNameChars(RegexOptions.Compiled);
                    }
                }

                return invalidFileNameChars;
            }
        }
       
        private static System.Text.RegularExpressions.Regex invalidFileNameChars;

        /// <summary>
        /// Retourne le nom du fichier transformé en un nom de  fichier valide.
        /// </summary>
        /// <returns></returns>
        public static string GetValidFileName(this string inFileName)
        {
            // An empty or null name is rejected, since nothing could be made of it.
            if (IsNullOrEmpty(inFileName))
            {
                throw new ITCArgumentException("inFileName not defined");
            }

            // Cleaning first collapses spaces and removes blank lines. Any remaining CRLF is then
            // removed only if the invalid-character regex matches it.
            String _result = CleanString(inFileName);
            if (InvalidFileNameChars.IsMatch(_result))
            {
                // Every match is replaced with an empty string, so the result can be empty when
                // all characters are invalid.
                _result = InvalidFileNameChars.Replace(_result, new System.Text.RegularExpressions.MatchEvaluator(ReplaceInvalidChar));
            }

            return _result;
        }
        #endregion
        #region SyncStaticReplaceInvalidCharClass
        /// <summary>
        /// Classe utilisé pour le traitement de chaîne dans STRUtils
        /// </summary>
        private sealed class StaticReplaceInvalidCharClass : ITCObject
        {
            private string replacevalue;
            private Regex regEx;

            public string Replacevalue
            {
                get
                {
                    return replacevalue;
                }
            }

            private string ReplaceInvalidChar(System.Text.RegularExpressions.Match match)
            {
                // Every invalid character is replaced by the same text, so a multi-character
                // replacevalue lengthens the result.
                return replacevalue;
            }

            /// <summary>
            /// Effectue la transformation de chaîne
            /// </summary>
            /// <param name="source">Chaîne à traiter</param>
            /// <returns>Chaîne résultat</returns>
            public string Transform(string source)
            {
                // IsMatch first skips the Replace call, and returns the same instance, when
                // nothing needs to change.
                if (regEx.IsMatch(source))
                {
                    return regEx.Replace(source, new MatchEvaluator(ReplaceInvalidChar));
                }
                else
                {
                    return source;
                }
            }

            /// <summary>
            /// Constructeur de la classe
            /// </summary>
            /// <param name="replacevalue">symbole à remplacer</param>
            /// <param name="regEx">expression à appliquée sur la chaine a traiter</param>
            public StaticReplaceInvalidCharClass(string replacevalue, Regex regEx)
            {
                this.replacevalue = replacevalue;
                this.regEx = regEx;
            }
        }

        #endregion
        #region Méthodes static
        /// <summary>
        /// Each pattern matches one character outside the allowed set, so replacement happens one
        /// character at a time. Example: "a b!" with "" gives "ab".
        /// </summary>
        private const String cst_InvalidChar = @"([^a-zA-Z0-9])";// 05/21/2010
        private const String cst_OnlyNum = @"([^0-9])";//05/21/2010
        /// <summary>
        /// Inside the class, '-' between '9' and '_' is taken as a literal since it cannot form a
        /// range there.
        /// </summary>
        private const String cst_InvalidCharFileName = @"([^a-zA-Z0-9-_])";// 05/21/2010

        /// <summary>
        /// The static regexes are compiled once and shared. Regex instances can be used from
        /// several threads.
        /// </summary>
        private static Regex rxInvalidChar = new Regex(cst_InvalidChar, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private static Regex rxOnlyNum = new Regex(cst_OnlyNum, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);
        private static Regex rxInvalidFileName = new Regex(cst_InvalidCharFileName, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant);

        /// <summary>
        /// Integer forms accepted by BooleanTryParse besides "true"/"false".
        /// </summary>
        public static readonly String TrueStringInt = "1";
        public static readonly String FalseStringInt = "0";
        #endregion
        #endregion
    }
}

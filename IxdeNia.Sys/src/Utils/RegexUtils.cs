/*
 * Regular-expression helpers that escape characters with a meaning in patterns, build find,
 * invalid-character and starts-with patterns around escaped text, and test strings against a set
 * of fixed syntax patterns. The static constructor fills _RegexCharacter with a backslash-escaped
 * form for each listed special character and compiles every fixed pattern once, so the Is* checks
 * share those Regex instances. ReplaceRegKeyWord is the common step: BuildRegFind*,
 * NewRegexInvalidChar and Debut all pass caller text through it before formatting it into their
 * templates, so characters such as '.' or '(' match only themselves.
 */
#region using...

using System;
using System.IO;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using IxdeNia.Sys;

#endregion

namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Summary description for RegexUtils.
    /// </summary>
    public static class RegexUtils
    {
        #region Définitions

        #region Nouveaux Type

        #endregion

        #region Constantes

        #region Specific Character & matching

        /// <summary>
        /// A backslash followed by the character; for '.' this gives "\.".
        /// </summary>
        private const string cst_PatternMatchSpecialCar = @"\{0}";

        /// <summary>
        /// Maps each special character to its escaped form; it is filled once by the static
        /// constructor and only read afterwards. .NET accepts a backslash before any non-word
        /// character, so escaping '#', '\'' or '-' is harmless outside a class and keeps '-' from
        /// forming a range inside one.
        /// </summary>
        static private Dictionary<char, string> _RegexCharacter;
        public const char M_Charp = '#';
        public const char M_Point = '.';
        public const char M_Slash = '\\';
        public const char M_AntiSlash = '/';
        public const char M_Add = '+';
        public const char M_Reg2 = '*';
        public const char M_Reg3 = '?';
        public const char M_Reg4 = '$';
        public const char M_Reg5 = '^';
        public const char M_Reg6 = ']';
        public const char M_Reg7 = '[';
        public const char M_Reg8 = '(';
        public const char M_Reg9 = ')';
        public const char M_Reg10 = '|';
        public const char M_Reg11 = '{';
        public const char M_Reg12 = '}';
        public const char M_Reg13 = '\'';
        public const char M_Reg14 = '-';
        /// <summary>
        /// \b requires a word boundary before the text, \B requires there is none, and the third
        /// form has no condition. For find "cat", Include matches in "a cat" but not "concat", and
        /// Exclude matches only in "concat".
        /// </summary>
        private const string CST_FindPatternInclude = @"\b({0})";
        private const string CST_FindPatternExclude = @"\B({0})";
        private const string CST_FindPatternAll = @"({0})";

        #endregion

        #region Invalid Char
        
        /// <summary>
        /// The Valid form is a negated class that matches any character outside the list; the
        /// Invalid form matches any character in it. For "ab" these give "([^ab])" and "([ab])".
        /// </summary>
        private const string CST_InvalidCharPatternValid = @"([^{0}])";
        private const string CST_InvalidCharPatternInvalid = @"([{0}])";

        #endregion

        #region Pattern

        public const string Pattern_OU = @"|";

        public const string Pattern_DebutString = @"(^{0}.*)";

        public const string cst_DebutStringIgnoreCase = @"(^{0}.*)|(^{1}.*)";

        /// <summary>
        /// Exactly four digits; the next pattern accepts two to four.
        /// </summary>
        public const string Pattern_Annee2 = @"([0-9]{4})";

        public const string Pattern_Annee4 = @"([0-9]{2,4})";

        public const string Pattern_SepDate = @"(/)";

        /// <summary>
        /// One or more ASCII digits over the whole string; empty text, signs and decimal points
        /// fail.
        /// </summary>
        public const string Pattern_IsNum = @"^[0-9]+$";

        /// <summary>
        /// 
        /// This regular expression was taken from http://regexlib.com/Search.aspx?k=email&c=-1&m=10&p=1&AspxAutoDetectCookieSupport=1
        /// 
        /// </summary>
        public const string Pattern_EmailValid = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";

        /// <summary>
        /// Requires a final dot and a two- or three-letter ending, optionally followed by a path
        /// starting with '/': "host.com" matches, "host.info" fails.
        /// </summary>
        public const string Pattern_DomaineDNS = @"^[a-zA-Z0-9\-\.]+\.[a-zA-Z]{2,3}(/\S*)?$";

        public const string Pattern_HTTPAdresse = @"^\s*(?:https?:\/\/)(?:[-a-zA-Z0-9]+\.)*([-a-zA-Z0-9]+)(?::[0-9]+)?(?:[\/?#].*)?$";

        public const string Pattern_IPAdresse = @"^(25[0-5]|2[0-4]\d|[0-1]?\d?\d)(\.(25[0-5]|2[0-4]\d|[0-1]?\d?\d)){3}$";

        public const string Pattern_AlphaNumExtented = @"^[_a-zA-Z0-9\-]+$";

        public const string Pattern_AlphaNum = @"^[a-zA-Z0-9]+$";

        /// <summary>
        /// Accepts "fr" or "fr-FR"; because the group repeats, runs such as "enfr" also match.
        /// </summary>
        public const string Pattern_CultureInfo = @"^(([a-zA-Z]{2})-([a-zA-Z]{2})|([a-zA-Z]{2}))+$";

        public const string Pattern_FullNameType = @"^[_a-zA-Z0-9\.]+$";

        /// <summary>
        /// Exactly one dot and a non-empty extension are required; the base may be empty, so
        /// ".bashrc" matches and "a.b.c" fails.
        /// </summary>
        public const string Pattern_FileNameUnix = @"^[a-zA-Z0-9_-]*\.[a-zA-Z0-9_-]+$";

        public const string Pattern_NameUnixWithoutExt = @"^[a-zA-Z0-9_]+$";

        /// <summary>
        /// Not anchored at the end: letters followed by at least one '/' at the start suffice, so
        /// "text/plain" matches and "text" does not.
        /// </summary>
        public const string Pattern_MediaTypeGroupName = @"^[a-zA-Z]*//?";
        private static Regex _IsMediaTypeGroupNameDefined;
        private static Regex _IsValideNameUnixWithoutExt;
        private static Regex _IsValideFileNameUnix;
        private static Regex _IsValidCultureInfo;
        private static Regex _IsAlphaNumericExtented;
        private static Regex _IsAlphaNumeric;
        private static Regex _IsFullNameTypeValide;
        private static Regex _IsValidEMailAddress;
        private static Regex _IsValideIPAdress;
        private static Regex _IsNum;
        private static Regex _IsValideHttpAdress;
        private static Regex _IsValideDNS;

        #endregion
        #endregion
        #region Touchable valeurs

        #endregion

        #region Variables inter

        #endregion

        #endregion

        /// <summary>
        /// Compiled means each fixed pattern is turned into code once, on first use of the class.
        /// Only the HTTP pattern gets IgnoreCase; the e-mail check lowercases its input instead.
        /// </summary>
        static RegexUtils()
        {
            _RegexCharacter = Init_MatchRegexCharacter();

            _IsMediaTypeGroupNameDefined = new Regex(Pattern_MediaTypeGroupName, RegexOptions.Compiled);
            _IsValideNameUnixWithoutExt = new Regex(Pattern_NameUnixWithoutExt, RegexOptions.Compiled);
            _IsValideFileNameUnix = new Regex(Pattern_FileNameUnix, RegexOptions.Compiled);
            _IsValidCultureInfo = new Regex(Pattern_CultureInfo, RegexOptions.Compiled);
            _IsAlphaNumericExtented = new Regex(Pattern_AlphaNumExtented, RegexOptions.Compiled);
            _IsAlphaNumeric = new Regex(Pattern_AlphaNum, RegexOptions.Compiled);
            _IsFullNameTypeValide = new Regex(Pattern_FullNameType, RegexOptions.Compiled);
            _IsValidEMailAddress = new Regex(Pattern_EmailValid, RegexOptions.Compiled);
            _IsValideIPAdress = new Regex(Pattern_IPAdresse, RegexOptions.Compiled);
            _IsNum = new Regex(Pattern_IsNum, RegexOptions.Compiled);
            _IsValideHttpAdress = new Regex(Pattern_HTTPAdresse, RegexOptions.Compiled | RegexOptions.IgnoreCase);
            _IsValideDNS = new Regex(Pattern_DomaineDNS, RegexOptions.Compiled);
        }

        #region Initialisateur

        #region MatchRegexCharacter

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so every M_ constant must be a distinct
        /// character.
        /// </summary>
        private static Dictionary<char, string> Init_MatchRegexCharacter()
        {
            Dictionary<char, string> matchRegexCharacters = new Dictionary<char, string>();

            matchRegexCharacters.Add(RegexUtils.M_Charp, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Charp));
            matchRegexCharacters.Add(RegexUtils.M_Point, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Point));
            matchRegexCharacters.Add(RegexUtils.M_Slash, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Slash));
            matchRegexCharacters.Add(RegexUtils.M_AntiSlash, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_AntiSlash));
            matchRegexCharacters.Add(RegexUtils.M_Add, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Add));
            matchRegexCharacters.Add(RegexUtils.M_Reg2, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg2));
            matchRegexCharacters.Add(RegexUtils.M_Reg3, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg3));
            matchRegexCharacters.Add(RegexUtils.M_Reg4, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg4));
            matchRegexCharacters.Add(RegexUtils.M_Reg5, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg5));
            matchRegexCharacters.Add(RegexUtils.M_Reg6, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg6));
            matchRegexCharacters.Add(RegexUtils.M_Reg7, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg7));
            matchRegexCharacters.Add(RegexUtils.M_Reg8, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg8));
            matchRegexCharacters.Add(RegexUtils.M_Reg9, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg9));
            matchRegexCharacters.Add(RegexUtils.M_Reg10, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg10));
            matchRegexCharacters.Add(RegexUtils.M_Reg11, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg11));
            matchRegexCharacters.Add(RegexUtils.M_Reg12, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg12));
            matchRegexCharacters.Add(RegexUtils.M_Reg13, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg13));
            matchRegexCharacters.Add(RegexUtils.M_Reg14, STRUtils.Format(cst_PatternMatchSpecialCar, RegexUtils.M_Reg14));

            return matchRegexCharacters;
        }

        #endregion

        #endregion

        #region Destructeur

        // Métier Public

        #region Pattern

        #region CHaractère

        public static bool IsSpecialCharacter(char c)
        {
            return _RegexCharacter.ContainsKey(c);
        }

        public static string ReplaceIsSpecialCharacter(char c)
        {
            if (IsSpecialCharacter(c))
                return _RegexCharacter[c];
            return c.ToString();
        }

        /// <summary>
        /// Escapes character by character: "a.b(c)" becomes "a\.b\(c\)"; characters not in the map,
        /// spaces included, are copied unchanged. A null pattern fails in the foreach, which Debut
        /// relies on in its catch.
        /// </summary>
        public static string ReplaceRegKeyWord(string pattern)
        {
            StringBuilder res = new StringBuilder();

            foreach (char c in pattern)
                res.Append(ReplaceIsSpecialCharacter(c));

            return res.ToString();
        }

        #endregion

        #region Find
        public static string BuildRegFindPatternInclude(string find)
        {
            return STRUtils.Format(CST_FindPatternInclude, ReplaceRegKeyWord(find));
        }

        public static string BuildRegFindPatternAll(string find)
        {
            return STRUtils.Format(CST_FindPatternAll, ReplaceRegKeyWord(find));
        }

        public static string BuildRegFindPatternExclude(string find)
        {
            return STRUtils.Format(CST_FindPatternExclude, ReplaceRegKeyWord(find));
        }

        #endregion

        #region InvalidChar

        /// <summary>
        /// Turns the characters into a string with STRUtils.CharToString and delegates; the options
        /// and valid arguments come in a different order than in the string overload.
        /// </summary>
        public static Regex NewRegexInvalidChar(RegexOptions options, bool valid, params char[] arrayChar)
        {
            return NewRegexInvalidChar(STRUtils.CharToString(arrayChar), options, valid);
        }

        public static Regex NewRegexInvalidChar(string strChars, RegexOptions options, bool valid)
        {
            string pattern = null;
            if (valid)
                pattern = STRUtils.Format( CST_InvalidCharPatternValid
                                , ReplaceRegKeyWord(strChars));
            else
                pattern = STRUtils.Format( CST_InvalidCharPatternInvalid
                                , ReplaceRegKeyWord(strChars));

            return new Regex(pattern, options);
        }

        /// <summary>
        /// With valid false, the pattern matches any character that Path.GetInvalidFileNameChars
        /// reports for the current platform.
        /// </summary>
        public static Regex NewRegexInvalidFileNameChars(RegexOptions options)
        {
            return NewRegexInvalidChar(options | RegexOptions.Multiline, false, Path.GetInvalidFileNameChars());
        }

        #endregion

        #endregion
        #region Regex

        #region Find

        /// <summary>
        /// Chooses the boundary rule from findOption; a value outside the three cases throws
        /// ITCArgumentException.
        /// </summary>
        public static Regex NewFindRegex(string find, RegexOptions options, PatternFindRegexOption findOption)
        {
            string pattern = null;
            switch (findOption)
            {
                case PatternFindRegexOption.Include:
                    pattern = BuildRegFindPatternInclude(find);
                    break;
                case PatternFindRegexOption.Exclude:
                    pattern = BuildRegFindPatternExclude(find);
                    break;
                case PatternFindRegexOption.IncludeAndExclude :
                    pattern = BuildRegFindPatternAll(find);
                    break;
                default:
                    throw new ITCArgumentException("NewFindRegex : findOption" + findOption.ToString());
            }

            return new Regex(pattern
                , options);
        }

        #endregion

        #region IsSyntaxeValide

        public static bool IsMediaTypeGroupNameDefined(string MediaType)
        {
            return _IsMediaTypeGroupNameDefined.IsMatch(MediaType);
        }

        public static bool IsValideNameUnixWithoutExt(string name)
        {
            return _IsValideNameUnixWithoutExt.IsMatch(name);
        }

        public static bool IsValideFileNameUnix(string fileName)
        {
            return _IsValideFileNameUnix.IsMatch(fileName);
        }

        public static bool IsValidCultureInfo(string name)
        {
            return _IsValidCultureInfo.IsMatch(name);
        }

        public static bool IsAlphaNumericExtented(string in_AlphaNumeric)
        {
            return _IsAlphaNumericExtented.IsMatch(in_AlphaNumeric);
        }

        public static bool IsAlphaNumeric(string in_AlphaNumeric)
        {
            return _IsAlphaNumeric.IsMatch(in_AlphaNumeric);
        }

        public static bool IsFullNameTypeValide(string in_FullNameType)
        {
            return _IsFullNameTypeValide.IsMatch(in_FullNameType);
        }


        #endregion

        #region Web

        /// <summary>
        /// Null, empty or longer-than-maxChar addresses return false before the pattern is tried.
        /// </summary>
        public static bool IsValidEMailAddress(string in_addr, int maxChar)
        {
            if ((!STRUtils.IsNullOrEmpty(in_addr)) && (in_addr.Length <= maxChar))
                return IsValidEMailAddress(in_addr);
            return false;

        }

        /// <summary>
        /// The pattern lists only lowercase letters and is compiled without IgnoreCase, so the
        /// address is lowercased before matching; a null address throws.
        /// </summary>
        public static bool IsValidEMailAddress(string in_addr)
        {
            return (_IsValidEMailAddress.IsMatch(in_addr.ToLower()));
        }

        public static bool IsValideHttpAdress(string in_httpAdr)
        {
            return (_IsValideHttpAdress.IsMatch(in_httpAdr));
        }

        public static bool IsValideDNS(string in_DNS)
        {
            return (_IsValideDNS.IsMatch(in_DNS));
        }

        public static bool IsValideIPAdress(string in_IPAdr)
        {
            return (_IsValideIPAdress.IsMatch(in_IPAdr));
        }

        #endregion

        #region String


        public static bool IsNum(string s)
        {
            return _IsNum.IsMatch(s);
        }

        /// <summary>
        /// Cherche les occurrences commençant par une chaîne de caractères spécifiée.
        /// </summary>
        /// <param name="debut"></param>
        /// <returns></returns>
        public static string Debut(string debut)
        {
            // Defaults to the case-insensitive form.
            return Debut(debut, true);

        }

        /// <summary>
        /// Cherche les occurrences commençant par une chaîne de caractères spécifiée.
        /// </summary>
        /// <param name="debut"></param>
        /// <param name="ignoreCase"></param>
        /// <returns></returns>
        public static string Debut(string debut, bool ignoreCase)
        {
            // Builds "(^X.*)" from the escaped text, or for ignoreCase "(^AB.*)|(^ab.*)" from
            // "ab", which accepts "ABc" and "abc". Case is changed after escaping, which leaves
            // the escapes intact, since each is a backslash followed by a non-letter.
            try
            {
                string debutReplaceReg = ReplaceRegKeyWord(debut);
                if (ignoreCase)
                    return STRUtils.Format(cst_DebutStringIgnoreCase, STRUtils.UpperCase(debutReplaceReg), STRUtils.LowerCase(debutReplaceReg));
                return STRUtils.Format(Pattern_DebutString, debutReplaceReg);

            }
            catch (Exception e)
            {
                // A null debut fails inside ReplaceRegKeyWord and is reported as
                // ITCArgNullException; any other failure is wrapped in ITCException.
                if (debut == null)
                    throw new ITCArgNullException("debut", e);

                else
                    throw new ITCException("Erreur inconnue!!", e);
            }
        }

        public static Regex NewRegStartWith(string startWith, RegexOptions options)
        {
            return NewRegStartWith(startWith, true, options);
        }

        /// <summary>
        /// The pattern text comes from Debut, so special characters in startWith are matched
        /// literally and only the options passed here affect matching.
        /// </summary>
        public static Regex NewRegStartWith(string startWith, bool ignoreCase, RegexOptions options)
        {
            return new Regex(Debut(startWith, ignoreCase), options);
        }

        #endregion

        #endregion

        #endregion

    }
}

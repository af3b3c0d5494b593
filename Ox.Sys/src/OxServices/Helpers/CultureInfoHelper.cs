/*
 * Converts between the ValnetiaCultureInfo enum and two-letter language names, and decides whether
 * a culture name belongs to the supported set. Names are resolved through
 * CultureInfo.GetCultureInfo, and a specific culture is reduced to its parent before matching, so
 * "fr-BE" and "fr" both count as French. The private lookup wraps resolution failures in
 * ValnetiaCultureInfoException. The string IsSupported turns such a failure into false, and
 * GetValnetiaCultureInfo wraps it again in CultureInfoHelperException.
 */
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Ressources;
using System;
using System.Globalization;

namespace Ox.Sys.OxServices.Helpers
{
    /// <summary>
    /// Maps the eight supported languages (fr, es, en, it, nl, de, ca, pt) between the
    /// ValnetiaCultureInfo enum and ISO names. These lists must be kept in sync in every switch
    /// below.
    /// </summary>
    public static class CultureInfoHelper
    {
        public const string fr = "fr";
        public const string es = "es";
        public const string en = "en";
        public const string it = "it";
        public const string nl = "nl";
        public const string de = "de";
        public const string ca = "ca";
        public const string pt = "pt";

        /// <summary>
        /// Returns the two-letter name for one of the eight enum values, or an empty string for any
        /// other value, such as None.
        /// </summary>
        public static string CultureInfoName(ValnetiaCultureInfo oemID)
        {
            switch (oemID)
            {
                case ValnetiaCultureInfo.fr:
                    return fr;
                case ValnetiaCultureInfo.es:
                    return es;
                case ValnetiaCultureInfo.en:
                    return en;
                case ValnetiaCultureInfo.de:
                    return de;
                case ValnetiaCultureInfo.it:
                    return it;
                case ValnetiaCultureInfo.nl:
                    return nl;
                case ValnetiaCultureInfo.ca:
                    return ca;
                case ValnetiaCultureInfo.pt:
                    return pt;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// True only for the same eight enum values CultureInfoName maps. GetCultureInfo checks
        /// this first, so any other value gives null without a lookup.
        /// </summary>
        public static bool IsSupported(ValnetiaCultureInfo oemID)
        {
            switch (oemID)
            {
                case ValnetiaCultureInfo.fr:
                case ValnetiaCultureInfo.en:
                case ValnetiaCultureInfo.es:
                case ValnetiaCultureInfo.de:
                case ValnetiaCultureInfo.it:
                case ValnetiaCultureInfo.nl:
                case ValnetiaCultureInfo.ca:
                case ValnetiaCultureInfo.pt:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unsupported enum values give null; a supported one resolves its two-letter name, e.g.
        /// ValnetiaCultureInfo.de gives the neutral "de" culture.
        /// </summary>
        public static CultureInfo GetCultureInfo(ValnetiaCultureInfo oemID)
        {
            if (CultureInfoHelper.IsSupported(oemID))
                return GetCultureInfo(CultureInfoName(oemID));
            else
                return null;
        }

        /// <summary>
        /// Unknown culture names are rethrown as ValnetiaCultureInfoException, with the name and
        /// the original message.
        /// </summary>
        private static CultureInfo GetCultureInfo(string isoLang)
        {
            try
            {
                // CultureInfo.GetCultureInfo returns a cached read-only culture; an unknown name
                // raises CultureNotFoundException, which the catch below wraps along with any
                // other failure.
                return CultureInfo.GetCultureInfo(isoLang);
            }
            catch (Exception ex)
            {
                throw new ValnetiaCultureInfoException(STRUtils.Format(SR.ValnetiaCultureInfo_InvalidIsoLang, isoLang, ex.Message), ex);
            }
        }

        /// <summary>
        /// Answers false instead of throwing: any lookup failure, including an unknown or null
        /// name, lands in the catch.
        /// </summary>
        public static bool IsSupported(string isoLang)
        {
            try
            {
                CultureInfo ci = GetCultureInfo(isoLang);
                if (ci == null) return false;

                string iso;
                // A specific culture is judged by its parent: "pt-BR" gives "pt" and true, "ja-JP"
                // gives "ja" and false.
                if (!ci.IsNeutralCulture)
                    iso = ci.Parent.Name;
                else
                    iso = ci.Name;

                // The constants are lowercase, so the name is lowered before matching.
                switch (iso.ToLowerInvariant())
                {
                    case fr:
                    case de:
                    case es:
                    case en:
                    case it:
                    case nl:
                    case ca:
                    case pt:
                        return true;
                    default:
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps a culture name to the enum. With a defaultLang other than None, unsupported names
        /// return defaultLang; with None, they end in an exception. Example: "ja-JP" with en gives
        /// en, while "fr-CA" gives fr in both cases.
        /// </summary>
        public static ValnetiaCultureInfo GetValnetiaCultureInfo(String isoLang, ValnetiaCultureInfo defaultLang)
        {
            try
            {
                // IsSupported swallows lookup errors, so when a real default is given, an unknown
                // name never reaches the GetCultureInfo call below.
                if (defaultLang != ValnetiaCultureInfo.None && !IsSupported(isoLang))
                    return defaultLang;
                CultureInfo ci = GetCultureInfo(isoLang);
                string lang;
                // Same parent reduction as IsSupported: "es-MX" becomes "es".
                if (!ci.IsNeutralCulture)
                    lang = ci.Parent.Name;
                else
                    lang = ci.Name;

                if (IsSupported(lang))
                {
                    switch (lang.ToLowerInvariant())
                    {
                        case fr:
                            return ValnetiaCultureInfo.fr;
                        case de:
                            return ValnetiaCultureInfo.de;
                        case es:
                            return ValnetiaCultureInfo.es;
                        case en:
                            return ValnetiaCultureInfo.en;
                        case it:
                            return ValnetiaCultureInfo.it;
                        case nl:
                            return ValnetiaCultureInfo.nl;
                        case ca:
                            return ValnetiaCultureInfo.ca;
                        case pt:
                            return ValnetiaCultureInfo.pt;
                        default:
                            // Same outcome as the unsupported path below: throw when no default
                            // was given, otherwise return the default.
                            if (defaultLang == ValnetiaCultureInfo.None)
                                throw new CultureInfoHelperException(STRUtils.Format(SR.CultureInfoUnsuportedLanguage, isoLang));
                            return defaultLang;
                    }
                }

                if (defaultLang == ValnetiaCultureInfo.None)
                    throw new CultureInfoHelperException(STRUtils.Format(SR.CultureInfoUnsuportedLanguage, isoLang));

                return defaultLang;
            }
            catch (Exception ex)
            {
                // Every exception raised in the try lands here, including the
                // CultureInfoHelperException thrown above for an unsupported language with no
                // default. It is rethrown under the unexpected-error message, so the specific
                // message survives only as InnerException.
                throw new CultureInfoHelperException(SR.CultureInfoUnexpectedError, ex);
            }
        }

        public static ValnetiaCultureInfo GetValnetiaCultureInfo(String isoLang)
        {
            // Passing None means an unsupported or unknown name always ends in
            // CultureInfoHelperException rather than a fallback value.
            return GetValnetiaCultureInfo(isoLang, ValnetiaCultureInfo.None);
        }
    }

    /// <summary>
    /// Serializable exception for this helper with the standard constructors; the protected one
    /// rebuilds it from SerializationInfo during deserialization.
    /// </summary>
    [global::System.Serializable]
    public class CultureInfoHelperException : global::System.Exception
    {
        public CultureInfoHelperException() { }
        public CultureInfoHelperException(string message) : base(message) { }
        public CultureInfoHelperException(string message, global::System.Exception inner) : base(message, inner) { }
        protected CultureInfoHelperException(
          global::System.Runtime.Serialization.SerializationInfo info,
          global::System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}

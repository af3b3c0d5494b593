using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;

namespace IxdeNia.Sys.Utils
{
    internal static class _StandardAttributeUtils
    {
        /// <summary>
        /// Parameter names reported by ITCArgNullException when the object-based
        /// GetCustomAttributes rejects its arguments.
        /// </summary>
        private const string STR_TypeAttribut = "typeAttribut";
        private const string STR_Provider = "provider";

        #region IsElementListe

        /// <summary>
        /// Treats null and empty alike, so every attribute getter below falls back to its default
        /// when the attribute is absent.
        /// </summary>
        private static bool IsElementListe(ICollection in_Liste)
        {
            // Count comes from ICollection, so this serves both the typed arrays of the getters
            // and the object[] from reflection.
            return (in_Liste != null) && (in_Liste.Count > 0);
        }

        #endregion IsElementListe

        #region GetAssembly***

        public static string GetAssemblyResume(Assembly assembly)
        {
            // Inherit is true, but an Assembly has no base to inherit from, so this reads only the
            // assembly's own attributes.
            AssemblyResumeAttribute[] Res = GetCustomAttributes<AssemblyResumeAttribute, Assembly>(assembly, true);

            if(IsElementListe(Res))
                return Res[0].Resume;
            else
                return string.Empty;
        }

        public static string GetAssemblyCulture(Assembly assembly)
        {
            AssemblyCultureAttribute[] Res = GetCustomAttributes<AssemblyCultureAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Culture;
            else
                return string.Empty;
        }

        public static Version GetAssemblyVersion(Assembly assembly)
        {
            // Comes from the assembly's identity, not from an attribute, so it can differ from
            // GetAssemblyFileVersion.
            return assembly.GetName().Version;
        }

        public static string GetAssemblyTrademark(Assembly assembly)
        {
            AssemblyTrademarkAttribute[] Res = GetCustomAttributes<AssemblyTrademarkAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Trademark;
            else
                return string.Empty;
        }

        public static string GetAssemblyCopyright(Assembly assembly)
        {
            AssemblyCopyrightAttribute[] Res = GetCustomAttributes<AssemblyCopyrightAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Copyright;
            else
                return string.Empty;
        }

        public static string GetAssemblyProduct(Assembly assembly)
        {
            AssemblyProductAttribute[] Res = GetCustomAttributes<AssemblyProductAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Product;
            else
                return string.Empty;
        }

        public static string GetAssemblyCompany(Assembly assembly)
        {
            AssemblyCompanyAttribute[] Res = GetCustomAttributes<AssemblyCompanyAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Company;
            else
                return string.Empty;
        }

        public static string GetAssemblyConfiguration(Assembly assembly)
        {
            AssemblyConfigurationAttribute[] Res = GetCustomAttributes<AssemblyConfigurationAttribute, Assembly>(assembly, true);

            // Same test as IsElementListe, written inline.
            if ((Res != null) && (Res.Length > 0))
                return Res[0].Configuration;
            else
                return string.Empty;
        }

        public static string GetAssemblyTitle(Assembly assembly)
        {
            AssemblyTitleAttribute[] Res = GetCustomAttributes<AssemblyTitleAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Title;
            else
                return string.Empty;
        }

        #endregion GetAssembly***

        #region GetSignificant Version

        public static Version GetSignificantVersion(Version version, SignificantVersion significantVersion)
        {
            int Revision;
            int Build;
            int Minor;
            int Major;

            // Each part is kept only when its flag is set in the mask. For example, 2.5.3 with
            // Major and Minor gives 2.5.0.0.
            if ((significantVersion & SignificantVersion.Major) == SignificantVersion.Major)
                Major = version.Major;
            else
                Major = 0;

            if ((significantVersion & SignificantVersion.Minor) == SignificantVersion.Minor)
                Minor = version.Minor;
            else
                Minor = 0;

            // Version reports -1 for a Build or Revision that was never given, and the four-int
            // Version constructor rejects negatives, so -1 becomes 0. For example, 2.5 with every
            // flag set gives 2.5.0.0.
            if ((significantVersion & SignificantVersion.Build) == SignificantVersion.Build)
                Build = Math.Max(version.Build, 0);
            else
                Build = 0;

            if ((significantVersion & SignificantVersion.Revision) == SignificantVersion.Revision)
                Revision = Math.Max(version.Revision, 0);
            else
                Revision = 0;

            return new Version(Major, Minor, Build, Revision);
        }

        #endregion GetSignificant Version

        #region DefinitionAttribute

        /// <summary>
        /// Returns null when the type is not an Attribute or has no AttributeUsage, so
        /// IsHerited_Attribute then dereferences null.
        /// </summary>
        public static AttributeUsageAttribute DefinitionAttribute(Type typeAttribute)
        {
            // Types that fail the ClassIs check against Attribute are not queried.
            if (_ClassUtils.ClassIs(typeof(Attribute), typeAttribute))
            {
                // Inherit is true here, so an attribute class without its own AttributeUsage picks
                // up the one declared on its base class.
                object[] Res = typeAttribute.GetCustomAttributes(typeof(AttributeUsageAttribute), true);
                if (IsElementListe(Res))
                    return ((AttributeUsageAttribute)(Res[0]));
                else
                    return null;
            }
            else
                return null;
        }

        public static bool IsHerited_Attribute(Type typeAttribute)
        {
            return DefinitionAttribute(typeAttribute).Inherited;
        }

        #endregion DefinitionAttribute

        #region CopyToArray

        /// <summary>
        /// Converts the object[] returned by reflection into a typed array. Any element that is not
        /// a T makes Array.Copy throw, and that failure is wrapped in ITCException.
        /// </summary>
        private static T[] CopyToArray<T>(Array source)
        {
            try
            {
                // The array is sized from the source, so an empty result gives an empty T[], not
                // null.
                T[] Res = new T[source.Length];
                Array.Copy(source, Res, source.Length);
                return Res;
            }
            catch (Exception exp)
            {
                // The wrapped exception keeps the original cause as its inner exception.
                throw new ITCException("source", exp);
            }
        }

        #endregion CopyToArray

        #region GetCustomAttributes

        /// <summary>
        /// The inherit flag is taken from the attribute's own AttributeUsage.Inherited rather than
        /// from the caller.
        /// </summary>
        public static T[] GetCustomAttributes<T, A>(A instance)
            where T : _Attribute
            where A : ICustomAttributeProvider
        {
            return CopyToArray<T>(GetCustomAttributes(typeof(T), instance, IsHerited_Attribute(typeof(T))));
        }

        public static T[] GetCustomAttributes<T, A>(A instance, bool inherit)
            where T : _Attribute
            where A : ICustomAttributeProvider
        {
            // The caller chooses the inherit flag, unlike the one-argument overload above.
            return CopyToArray<T>(GetCustomAttributes(typeof(T), instance, inherit));
        }

        public static string GetAssemblyFileVersion(Assembly assembly)
        {
            // Returns the raw attribute text, which GetSignificanFileVersion parses.
            AssemblyFileVersionAttribute[] Res = GetCustomAttributes<AssemblyFileVersionAttribute, Assembly>(assembly, true);

            if (IsElementListe(Res))
                return Res[0].Version;
            else
                return string.Empty;
        }

        /// <summary>
        /// Both typed overloads lead here. This overload checks the arguments and leaves the query
        /// itself to the provider.
        /// </summary>
        public static object[] GetCustomAttributes(Type typeAttribut, object instance, bool inherit)
        {
            if (typeAttribut == null)
                throw new ITCArgNullException(STR_TypeAttribut);

            // A non-null instance that is not an ICustomAttributeProvider also ends in
            // ITCArgNullException, just as null does.
            ICustomAttributeProvider Provider = instance as ICustomAttributeProvider;

            if (Provider == null)
                throw new ITCArgNullException(STR_Provider);

            // The provider returns every matching attribute, possibly more than one. Callers read
            // only the first.
            return Provider.GetCustomAttributes(typeAttribut, inherit);
        }

        #endregion GetCustomAttributes

        #region GetSignificant...

        public static SignificantVersion GetDefinedSignificantVersion(Assembly assembly)
        {
            //SignificantVersionAttribute
            SignificantVersionAttribute[] Res = GetCustomAttributes<SignificantVersionAttribute, Assembly>(assembly, true);

            // Without the attribute, the mask comes from SignificantVersionAttribute.Default.
            if (IsElementListe(Res))
                return Res[0].SignificantVersion;
            else
                return SignificantVersionAttribute.Default.SignificantVersion;
        }

        /// <summary>
        /// A missing AssemblyFileVersion gives an empty string, so new Version throws. That
        /// failure, like a malformed value, is rethrown as ITCArgumentException with the raw text
        /// attached.
        /// </summary>
        public static Version GetSignificanFileVersion(Assembly assembly)
        {
            string FileVersion = GetAssemblyFileVersion(assembly);

            try
            {
                return GetSignificantVersion(new Version(FileVersion), GetDefinedSignificantVersion(assembly));
            }
            catch (Exception exp)
            {
                throw new ITCArgumentException("GetAssemblyFileVersion : " + FileVersion, exp);
            }
        }


        public static Guid GetGuid<T>(T in_Provider)
            where T : ICustomAttributeProvider
        {
            // Falls back to Guid.Empty when no GuidAttribute is declared.
            return GetGuid(in_Provider, Guid.Empty);
        }

        /// <summary>
        /// Reads only attributes declared directly on the provider (inherit is false). The
        /// attribute's text is parsed, so a malformed Guid string throws FormatException.
        /// </summary>
        public static Guid GetGuid<T>(T in_Provider, Guid in_DefautValue)
            where T : ICustomAttributeProvider
        {
            // Only the first GuidAttribute is parsed. Its Value is the text given in the
            // attribute.
            Guid Res;
            // ReSharper disable RedundantCast
            GuidAttribute[] ResAttrib = (GuidAttribute[]) in_Provider.GetCustomAttributes(typeof(GuidAttribute), false);
            // ReSharper restore RedundantCast

            if (IsElementListe(ResAttrib))
                Res = new Guid(ResAttrib[0].Value);
            else
                Res = in_DefautValue;

            return Res;
        }

        /// <summary>
        /// Unlike GetGuid, the caller decides whether inherited DescriptionAttributes count. Only
        /// the first match is read.
        /// </summary>
        public static string GetDescription<T>(T in_Provider, string in_DefautValue, bool in_Inherit)
            where T : ICustomAttributeProvider
        {
            string Res;
            // ReSharper disable RedundantCast
            DescriptionAttribute[] ResDescript = GetCustomAttributes<DescriptionAttribute, T>(in_Provider, in_Inherit);
            // ReSharper restore RedundantCast

            if (IsElementListe(ResDescript))
                Res = ResDescript[0].Description;
            else
                Res = in_DefautValue;

            // Returns in_DefautValue unchanged, null included, when no DescriptionAttribute is
            // found.
            return Res;
        }

        #endregion GetSignificant...
    }
}

/*
 * Reads standard attributes from assemblies, types and members through reflection and turns them
 * into plain values. The assembly accessors fetch an attribute array, take the first element and
 * fall back to an empty string. The version helpers combine an assembly's version with the
 * SignificantVersion flags it declares and keep only the selected parts. The For_ predicates test
 * one AttributeTargets bit of an attribute type's AttributeUsage ValidOn value. Most lookups are
 * passed to _StandardAttributeUtils. The single-attribute getters here add one rule on top: no
 * match gives the default value, and more than one match raises an ITCArgumentException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Diagnostics;
using System.ComponentModel;

namespace IxdeNia.Sys.Utils
{
	/// <summary>
	/// Classe d'utilité générale pour les attributs standards du framework
	/// </summary>
	public static class StandardAttributeUtils
	{	private const string STR_TypeAttribut = "typeAttribut";
		private const string STR_Provider = "provider";

		#region CodeRegion : Accesseur AssemblyAttribut

		/// <summary>
		/// Uses the single-attribute getter, so it returns false when the assembly has no
		/// DebuggableAttribute, and that getter throws if more than one is found.
		/// </summary>
		public static bool IsDebuggable(this Assembly assembly)
		{	DebuggableAttribute l_DebuggableAttribute = GetCustomAttributesNotAllowMultiple<DebuggableAttribute, Assembly>(assembly);
			// With an attribute present, the result is its IsJITTrackingEnabled flag, so a
			// Debuggable attribute that does not enable JIT tracking also reads as false.
			return l_DebuggableAttribute != null ? l_DebuggableAttribute.IsJITTrackingEnabled : false;
		}


		/// <summary>
		/// Retourne la version retourner par <paramref name="version"/> en construisant
		/// cette version suivant la valeur de <paramref name="significantVersion"/>
		/// </summary>
		/// <param name="version">version avec gestion de major.minor.build.revision du type Version</param>
		/// <param name="significantVersion">enumération de validation SignificantVersion</param>
		/// <returns>si significantVersion séléctionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static Version GetSignificantVersion(this Version version, SignificantVersion significantVersion)
		{   return _StandardAttributeUtils.GetSignificantVersion(version, significantVersion);
		}

		/// <summary>
		/// Retourne la version de l'assemble retournée par Reflection de type FileVersion en la construisant
		/// suivant la valeur de SignificantVersion déclarée dans cette assembly avec GetDefinedSignificantVersion
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>si la GetDefinedSignificantVersion sélectionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static Version GetSignificanFileVersion(Assembly assembly)
		{	return _StandardAttributeUtils.GetSignificanFileVersion(assembly);
		}

		/// <summary>
		/// Retourne la version de l'assemble retournée par Reflection (en la construisant
		/// suivant la valeur de SignificantVersion déclarée dans cette assembly avec GetDefinedSignificantVersion
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>si la GetDefinedSignificantVersion sélectionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static Version GetSignificantAssemblyVersion(Assembly assembly)
		{	return GetSignificantVersion( GetAssemblyVersion(assembly),GetDefinedSignificantVersion(assembly));
		}


		/// <summary>
		/// Retourne sous forme string la version de l'assemble retournée par Reflection de type FileVersion 
		/// en la construisant suivant la valeur de SignificantVersion déclarée dans cette assembly 
		/// avec GetDefinedSignificantVersion
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>si la GetDefinedSignificantVersion sélectionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static string GetStringSignificantFileVersion(Assembly assembly)
		{	return GetStringSignificantVersion(GetSignificanFileVersion(assembly), GetDefinedSignificantVersion(assembly));
		}

		/// <summary>
		/// Retourne sous forme string le <paramref name="l_Version"/> en la construisant suivant la valeur de 
		/// <paramref name="l_SignificantVersion"/> 
		/// </summary>
		/// <param name="l_Version">version avec gestion de major.minor.build.revision du type Version</param>
		/// <param name="l_SignificantVersion">enumération de validation SignificantVersion</param>
		/// <returns>si l_SignificantVersion sélectionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static string GetStringSignificantVersion(Version l_Version, SignificantVersion l_SignificantVersion)
		{	
			// One slot per possible component. Parts are always added in the fixed order Major,
			// Minor, Build, Revision, whatever order the flags were combined in.
			List<string> ar = new List<string>(4);
			if ((l_SignificantVersion & SignificantVersion.Major) == SignificantVersion.Major) ar.Add(l_Version.Major.ToString());
			if ((l_SignificantVersion & SignificantVersion.Minor) == SignificantVersion.Minor) ar.Add(l_Version.Minor.ToString());
			// A Version parsed from "1.2" has Build and Revision equal to -1, so selecting Build
			// there adds "-1". With no flag set, the list stays empty, and a null version fails
			// only when a first component is read.
			if ((l_SignificantVersion & SignificantVersion.Build) == SignificantVersion.Build) ar.Add(l_Version.Build.ToString());
			if ((l_SignificantVersion & SignificantVersion.Revision) == SignificantVersion.Revision) ar.Add(l_Version.Revision.ToString());
			// The components are joined with '.' by STRUtils. The string helpers pass in a version
			// already built from the same flags, so they just pick the same components again.
			return STRUtils.ArrayStringToString(ar.ToArray(), '.');
		}

		/// <summary>
		/// Retourne sous forme string la version de l'assemble retournée par Reflection (en la construisant
		/// suivant la valeur de SignificantVersion déclarée dans cette assembly avec GetDefinedSignificantVersion
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>si la GetDefinedSignificantVersion sélectionne un nombre de version insuffisant pour compléter les informations suplémentaires de version, la valeur par défault est 0</returns>
		public static string GetStringSignificantAssemblyVersion(Assembly assembly)
		{	return GetStringSignificantVersion(GetSignificantAssemblyVersion(assembly),GetDefinedSignificantVersion(assembly));
		}

		/// <summary>
		/// Retourne la valeur de l'enumération SignificantVersion sur une assembly. 
		/// Si l'attribut SignificantVersion n'existe pas sur l'assembly la valeur par défault est
		///  [SignificantVersion.Major | SignificantVersion.Minor]
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>enumération de validation SignificantVersion</returns>
		public static SignificantVersion GetDefinedSignificantVersion(this Assembly assembly)
		{	return _StandardAttributeUtils.GetDefinedSignificantVersion(assembly);
		}

		/// <summary>
		/// Retourne la valeur de la version contenue dans l'Assembly Name
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>version sous forme de la classse <see cref="System.Version"/></returns>
		public static Version GetAssemblyVersion(this Assembly assembly)
		{	return assembly.GetName().Version;
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyResumeAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de AssemblyResumeAttribute</returns>
		public static string GetAssemblyResume(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyResume(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyFileVersionAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>version sous forme de la classse <see cref="System.Version"/></returns>
		public static Version GetAssemblyFileVersionToVersion(this Assembly assembly)
		{	return new Version(GetAssemblyFileVersion(assembly));
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyFileVersionAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyFileVersionAttribute</returns>
		public static string GetAssemblyFileVersion(this Assembly assembly)
		{	
			// inherit is true and the first attribute found wins.
			AssemblyFileVersionAttribute[] ar = GetCustomAttributes<AssemblyFileVersionAttribute, Assembly>(assembly, true);
			if  (CollectionUtils.IsElementArray(ar))
			{	return ar[0].Version;
			}
			// No attribute gives an empty string; GetAssemblyFileVersionToVersion passes that to
			// the Version constructor, which throws ArgumentException for an empty string.
			return	string.Empty;
		}


		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyCulture
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyCulture</returns>
		public static string GetAssemblyCulture(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyCulture(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyDescriptionAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyDescriptionAttribute</returns>
		public static string GetAssemblyDescription(this Assembly assembly)
		{	
			// Same pattern as the file version: first attribute found, inherit true.
			AssemblyDescriptionAttribute[] ar = GetCustomAttributes<AssemblyDescriptionAttribute, Assembly>(assembly, true);
            if (CollectionUtils.IsElementArray(ar))
			{	return ar[0].Description;
			}
			// Assemblies without a description attribute yield an empty string, not null.
			return	string.Empty;
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyTrademarkAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyTrademarkAttribute</returns>
		public static string GetAssemblyTrademark(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyTrademark(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyCopyrightAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyCopyrightAttribute</returns>
		public static string GetAssemblyCopyright(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyCopyright(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyProductAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyProductAttribute</returns>
		public static string GetAssemblyProduct(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyProduct(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyCompanyAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyCompanyAttribute</returns>
		public static string GetAssemblyCompany(Assembly assembly)
		{	
			// Same first-attribute lookup as the other direct accessors here.
			AssemblyCompanyAttribute[] ar = GetCustomAttributes<AssemblyCompanyAttribute, Assembly>(assembly, true);
			if  (CollectionUtils.IsElementArray(ar))
			{	return ar[0].Company;
			}
			// An empty string, never null, when the assembly declares no company attribute.
			return	string.Empty;
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyConfigurationAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyConfigurationAttribute</returns>
		public static string GetAssemblyConfiguration(Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyConfiguration(assembly);
		}

		/// <summary>
		/// Retourne la valeur passée dans l'attribut AssemblyTitleAttribute
		/// </summary>
		/// <param name="assembly">assembly concernée</param>
		/// <returns>valeur de l'attribut  AssemblyTitleAttribute</returns>
		public static string GetAssemblyTitle(this Assembly assembly)
		{	return _StandardAttributeUtils.GetAssemblyTitle(assembly);
		}

		#endregion

		#region CodeRegion : Gestion de la norme ITC / Métier à travers des attributs 
		/// <summary>
		/// Accès à l'attribut ITC_GUID, La méthode renvoie TC_Const.ST_6_GUID_ITC 
		/// si aucune valeur n'a été saisie.
		/// </summary>
		/// <typeparam name="T">Type de l'objet à fournir à la méthode</typeparam>
		/// <param name="in_Provider">Classe portant éventuellement l'attribut.</param>
		/// <returns>GUID ITC ou TC_Const.ST_6_GUID_ITC (guid vide) si l'attribut n'a pas été défini.</returns>
        public static Guid GetGuid<T>(this T in_Provider) where T : ICustomAttributeProvider
		{	return _StandardAttributeUtils.GetGuid<T>(in_Provider);
		}

		/// <summary>
		/// Accès à l'attribut ITC_GUID, La méthode renvoie TC_Const.ST_6_GUID_ITC 
		/// si aucune valeur n'a été saisie.
		/// </summary>
		/// <typeparam name="T">Type de l'objet à fournir à la méthode</typeparam>
		/// <param name="in_Provider">Classe portant éventuellement l'attribut.</param>
		/// <param name="in_DefautValue">GUID renvoyé si l'attribut n'est pas trouvé.</param>
		/// <returns>GUID ITC ou TC_Const.ST_6_GUID_ITC (guid vide) si l'attribut n'a pas été défini.</returns>
        public static Guid GetGuid<T>(this T in_Provider, Guid in_DefautValue) where T : ICustomAttributeProvider
		{	return _StandardAttributeUtils.GetGuid<T>(in_Provider, in_DefautValue);
		}

		/// <summary>
		/// Renvoie la description décrite par un attribut au type
		/// </summary>
		/// <typeparam name="T">Type de l'objet fourni</typeparam>
		/// <param name="in_Provider">Classe portant éventuellement l'attribut.</param>
		/// <returns>Valeur de l'attribut description ou vide</returns>
        public static string GetDescription<T>(this T in_Provider) where T : ICustomAttributeProvider
		{	return GetDescription<T>(in_Provider, true);
		}
        public static string GetDescription<T>(this T in_Provider, bool in_Inherit) where T : ICustomAttributeProvider
        {
            // DescriptionAttribute.Default carries an empty description, so a provider without the
            // attribute yields an empty string unless the three-argument overload is given another
            // default.
            return GetDescription<T>(in_Provider, System.ComponentModel.DescriptionAttribute.Default.Description, in_Inherit);
        }
        public static string GetDescription<T>(this T in_Provider, string in_DefautValue, bool in_Inherit) where T : ICustomAttributeProvider
        {
            return _StandardAttributeUtils.GetDescription<T>(in_Provider, in_DefautValue, in_Inherit);
        }

		/// <summary>
		/// Not an extension method; it searches inherited attributes and uses the framework default
		/// for a missing attribute.
		/// </summary>
		public static bool IsBrowsable<T>(T in_Provider) where T : ICustomAttributeProvider
		{ return IsBrowsable<T>(in_Provider, true);
		}
        /// <summary>
        /// BrowsableAttribute.Default has Browsable true, so a provider without the attribute
        /// counts as browsable.
        /// </summary>
        public static bool IsBrowsable<T>(T in_Provider, bool in_Inherit) where T : ICustomAttributeProvider
		{ return IsBrowsable<T>(in_Provider, System.ComponentModel.BrowsableAttribute.Default.Browsable, in_Inherit);
		}
        /// <summary>
        /// The attribute's value wins over in_DefautValue whenever one is found; the default
        /// applies only when IsElementArray rejects the array.
        /// </summary>
        public static bool IsBrowsable<T>(T in_Provider, bool in_DefautValue, bool in_Inherit) where T : ICustomAttributeProvider
        {   bool result;
            BrowsableAttribute[] attributes = GetCustomAttributes<BrowsableAttribute, T>(in_Provider, in_Inherit);
            if  (CollectionUtils.IsElementArray(attributes))
            {   result = attributes[0].Browsable;
            }
            else
            {   result = in_DefautValue;
            }
            return result;
        }

        /// <summary>
        /// Permet de définir si une instance d'attribut défini à true l'option PropriétéJeuDeDonnéeAttribute::ValidOn demandée
        /// </summary>
        /// <param name="typeAttribute">type d'attribut à vérifier</param>
        /// <returns>true si le type défini l'option</returns>
        public static bool For_Assembly(Type typeAttribute)     { return For_Assembly(Utilsation_Attribute(typeAttribute)); }
		/// <summary>
		/// Each Type overload reads ValidOn from the attribute type's AttributeUsage through
		/// Utilsation_Attribute and hands it to the AttributeTargets overload of the same name.
		/// </summary>
		public static bool For_Module(Type typeAttribute)       { return For_Module(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Class(Type typeAttribute)        { return For_Class(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Struct(Type typeAttribute)       { return For_Struct(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Enum(Type typeAttribute)         { return For_Enum(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Constructor(Type typeAttribute)  { return For_Constructor(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Method(Type typeAttribute)       { return For_Method(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Property(Type typeAttribute)     { return For_Property(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Field(Type typeAttribute)        { return For_Field(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Event(Type typeAttribute)        { return For_Event(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Interface(Type typeAttribute)    { return For_Interface(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Parameter(Type typeAttribute)    { return For_Parameter(Utilsation_Attribute(typeAttribute)); }
		public static bool For_Delegate(Type typeAttribute)     { return For_Delegate(Utilsation_Attribute(typeAttribute)); }
		public static bool For_ReturnValue(Type typeAttribute)  { return For_ReturnValue(Utilsation_Attribute(typeAttribute)); }
		public static bool For_GenericParameter(Type typeAttribute) { return For_GenericParameter(Utilsation_Attribute(typeAttribute)); }
		/// <summary>
		/// All needs every target bit, so this is true only for attribute types whose ValidOn
		/// covers every target.
		/// </summary>
		public static bool For_All(Type typeAttribute)          { return For_All(Utilsation_Attribute(typeAttribute)); }

		/// <summary>
		/// Permet de définir si une instance d'attribut défini à true l'option 
		/// PropriétéJeuDeDonnéeAttribute::ValidOn demandée
		/// </summary>
		/// <param name="def">de validation d'application d'attribut</param>
		/// <returns>true si le AttributeTargets défini l'option</returns>
		public static bool For_Assembly(System.AttributeTargets def)   { return ((System.AttributeTargets.Assembly & def) == System.AttributeTargets.Assembly); }
		/// <summary>
		/// Each test masks def with a single flag and compares the result to that flag. For ValidOn
		/// Class|Method, For_Class and For_Method are true and For_Struct is false.
		/// </summary>
		public static bool For_Module(System.AttributeTargets def)     { return ((System.AttributeTargets.Module & def) == System.AttributeTargets.Module); }
		public static bool For_Class(System.AttributeTargets def)      { return ((System.AttributeTargets.Class & def) == System.AttributeTargets.Class); }
		public static bool For_Struct(System.AttributeTargets def)     { return ((System.AttributeTargets.Struct & def) == System.AttributeTargets.Struct); }
		public static bool For_Enum(System.AttributeTargets def)       { return ((System.AttributeTargets.Enum & def) == System.AttributeTargets.Enum); }
		public static bool For_Constructor(System.AttributeTargets def)   { return ((System.AttributeTargets.Constructor & def) == System.AttributeTargets.Constructor); }
		public static bool For_Method(System.AttributeTargets def)     { return ((System.AttributeTargets.Method & def) == System.AttributeTargets.Method); }
		public static bool For_Property(System.AttributeTargets def)   { return ((System.AttributeTargets.Property & def) == System.AttributeTargets.Property); }
		public static bool For_Field(System.AttributeTargets def)      { return ((System.AttributeTargets.Field & def) == System.AttributeTargets.Field); }
		public static bool For_Event(System.AttributeTargets def)      { return ((System.AttributeTargets.Event & def) == System.AttributeTargets.Event); }
		public static bool For_Interface(System.AttributeTargets def)  { return ((System.AttributeTargets.Interface & def) == System.AttributeTargets.Interface); }
		public static bool For_Parameter(System.AttributeTargets def)  { return ((System.AttributeTargets.Parameter & def) == System.AttributeTargets.Parameter); }
		public static bool For_Delegate(System.AttributeTargets def)   { return ((System.AttributeTargets.Delegate & def) == System.AttributeTargets.Delegate); }
		public static bool For_ReturnValue(System.AttributeTargets def) { return ((System.AttributeTargets.ReturnValue & def) == System.AttributeTargets.ReturnValue); }
		public static bool For_GenericParameter(System.AttributeTargets def) { return ((System.AttributeTargets.GenericParameter & def) == System.AttributeTargets.GenericParameter); }
		/// <summary>
		/// All is the union of every target, so def must contain all of them. Class|Method gives
		/// false, while AttributeTargets.All itself gives true.
		/// </summary>
		public static bool For_All(System.AttributeTargets def)        { return ((System.AttributeTargets.All & def) == System.AttributeTargets.All); }

		/// <summary>
		/// Retourne AllowMultiple de l'attribut AttributeUsageAttribute
		/// </summary>
		/// <param name="typeAttribute">
		/// Attribut dont on souhaite savoir si il supporte plusieurs éléments
		/// </param>
		/// <returns>
		/// false le type ne supporte pas plusieurs element 
		/// </returns>
		public static bool MultiUsage_Attribute(Type typeAttribute)
		{   return DefinitionAttribute(typeAttribute).AllowMultiple;
        }

        /// <summary>
		/// Permet d'acceder à la valeur de ValidOn de l'attribut AttributeUsageAttribute
		/// couplé à un attribut personalisé
		/// </summary>
		/// <param name="typeAttribute">Attribut dans lequel se trouve la définition de la propriété souhaité</param>
		/// <returns>valeur AttributeUsage de typeAttribute</returns>
		public static bool IsHerited_Attribute(Type typeAttribute)
		{   return _StandardAttributeUtils.IsHerited_Attribute(typeAttribute);
        }

        /// <summary>
		/// Permet d'acceder à la valeur de ValidOn de l'attribut AttributeUsageAttribute
		/// couplé à un attribut personalisé
		/// </summary>
		/// <param name="typeAttribute">Attribut dans lequel se trouve la définition de la propriété souhaité</param>
		/// <returns>valeur AttributeUsage de typeAttribute</returns>
		public static System.AttributeTargets Utilsation_Attribute(Type typeAttribute)
		{   return DefinitionAttribute(typeAttribute).ValidOn;
		}

		/// <summary>
		/// Permet d'acceder à la définition AttributeUsageAttribute (application, répertoriage, ...)
		/// couplé à un attribut
		/// </summary>
		/// <param name="typeAttribute">Attribut dans lequel se trouve la définition de la propriété souhaité</param>
		/// <returns>valeur AttributeUsage de typeAttribute</returns>
		public static AttributeUsageAttribute DefinitionAttribute(Type typeAttribute)
		{   return _StandardAttributeUtils.DefinitionAttribute(typeAttribute);
        }
        #endregion

        #region CodeRegion : Accessions des attributs standards
        /// <summary>
        /// Retourne la première <see cref="System.Attribute"/> répertoriée dans instance
        /// </summary>
        /// <typeparam name="T"><see cref="System.Attribute"/> que l'on souhaite récuperer</typeparam>
        /// <typeparam name="A"><see cref="System.Reflection.ICustomAttributeProvider"/>
        /// dans lequel on recherche l'attribut</typeparam>
        /// <param name="instance"><see cref="System.Reflection.ICustomAttributeProvider"/> dans lequel on recherche l'attribut</param>
        /// <returns>transtypage du premier T répértorié dans instance</returns>
        public static T GetCustomAttributesNotAllowMultiple<T, A>(this A instance)
            where T : System.Runtime.InteropServices._Attribute
            where A : ICustomAttributeProvider
        {
            // The inherit flag is not chosen by the caller; it comes from IsHerited_Attribute for
            // T, the attribute type being looked up.
            return GetCustomAttributesNotAllowMultiple<T, A>(instance, IsHerited_Attribute(typeof(T)));
        }

        /// <summary>
        /// Retourne la première <see cref="System.Attribute"/> répertoriée dans instance
        /// </summary>
        /// <typeparam name="T"><see cref="System.Attribute"/> que l'on souhaite récuperer</typeparam>
        /// <typeparam name="A"><see cref="System.Reflection.ICustomAttributeProvider"/>
        /// dans lequel on recherche l'attribut</typeparam>
        /// <param name="instance"><see cref="System.Reflection.ICustomAttributeProvider"/> dans lequel on recherche l'attribut</param>
        /// <param name="inherit">vrai si l'on souhaite que les attributs derivés
        /// de < typeparamref name="T"/> soit répertorié </param>
        /// <returns>transtypage du premier T répértorié dans instance</returns>
        public static T GetCustomAttributesNotAllowMultiple<T, A>(this A instance, bool inherit)
            where T : System.Runtime.InteropServices._Attribute
            where A : ICustomAttributeProvider
                {
            // The provider is searched with the given inherit flag; the array is then checked so
            // that a single match can be returned as T.
            T[] l_Targets = GetCustomAttributes<T, A>(instance, inherit);

            if (CollectionUtils.IsElementArray(l_Targets))
            {
                if (l_Targets.Length <= 1)
                {
                    // Exactly one match returns it directly.
                    return l_Targets[0];
                }
                else
                {
                    // Two or more matches raise an exception whose message names T's full name.
                    // For example, an attribute applied twice to one class makes this throw
                    // instead of picking the first.
                    throw new ITCArgumentException(typeof(T).FullName + " is AllowMultiple = true");
                }
            }
            // Reached when IsElementArray rejects the array; for attribute types default(T) is
            // null.
            return default(T);
        }

		/// <summary>
		/// Retourne un tableau d'éléments répertoriés dans instance
		/// </summary>
		/// <typeparam name="T"><see cref="System.Attribute"/> que l'on souhaite récuperer</typeparam>
		/// <typeparam name="A"><see cref="System.Reflection.ICustomAttributeProvider"/>
		/// dans lequel on recherche l'attribut</typeparam>
		/// <param name="instance"><see cref="System.Reflection.ICustomAttributeProvider"/> dans lequel on recherche l'attribut</param>
		/// <returns>un tableau d'attributs de type T</returns>
		public static T[] GetCustomAttributes<T, A>(A instance) 
			where T : System.Runtime.InteropServices._Attribute
			where A : ICustomAttributeProvider
		{   return _StandardAttributeUtils.GetCustomAttributes<T, A>(instance);
		}

		/// <summary>
		/// Retourne un tableau d'éléments répertoriés dans instance
		/// </summary>
		/// <typeparam name="T"><see cref="System.Attribute"/> que l'on souhaite récuperer</typeparam>
		/// <typeparam name="A"><see cref="System.Reflection.ICustomAttributeProvider"/>
		/// dans lequel on recherche l'attribut</typeparam>
		/// <param name="instance"><see cref="System.Reflection.ICustomAttributeProvider"/> dans lequel on recherche l'attribut</param>
		/// <param name="inherit">vrai si l'on souhaite que les attributs derivés
		/// de < typeparamref name="T"/> soit répertorié </param>
		/// <returns>un tableau d'attributs de type T</returns>
		public static T[] GetCustomAttributes<T, A>(A instance, bool inherit)
			where T : System.Runtime.InteropServices._Attribute
			where A : ICustomAttributeProvider
		{   return _StandardAttributeUtils.GetCustomAttributes<T, A>(instance, inherit);
		}

		/// <summary>
		/// Retourne la première <see cref="System.Attribute"/> répertoriée dans instance
		/// </summary>
		/// <param name="instance"><see cref="System.Object"/> dans lequel on recherche l'attribut</param>
		/// <param name="typeAttribute">Type attribut que l'on souhaite récuperer</param>
		/// <returns>retourne un Object contenant l'attribut demandé ou null si il n'est pas définit</returns>
		public static System.Object[] GetCustomAttributes(System.Type typeAttribute, System.Object instance)
		{   return _StandardAttributeUtils.GetCustomAttributes(typeAttribute, instance, IsHerited_Attribute(typeAttribute));
        }

		/// <summary>
		/// Retourne un tableau d'<see cref="System.Attribute"/> répertoriées dans instance
		/// </summary>
		/// <param name="instance"><see cref="System.Object"/> dans lequel on recherche l'attribut</param>
		/// <param name="inherit">vrai si l'on souhaite que les attributs derivés
		/// de < typeparamref name="typeAttribute"/> soit répertorié </param>
		/// <param name="typeAttribut">Type attribut que l'on souhaite récuperer</param>
		/// <returns>retourne un Object contenant l'attribut demandé ou null si il n'est pas définit</returns>
		public static System.Object[] GetCustomAttributes(System.Type typeAttribut, System.Object instance, bool inherit)
		{   return _StandardAttributeUtils.GetCustomAttributes(typeAttribut, instance, inherit);
		}

        /// <summary>
        /// Retourne un tableau d'<see cref="System.Attribute"/> répertoriées dans instance
        /// </summary>
        /// <param name="typeAttribute">Type attribut que l'on souhaite récuperer</param>
        /// <param name="instance"><see cref="System.Object"/> dans lequel on recherche l'attribut</param>
        /// <param name="inherit">vrai si l'on souhaite que les attributs derivés
        /// de < typeparamref name="typeAttribute"/> soit répertorié </param>
        /// <returns>retourne un Object contenant l'attribut demandé ou null si il n'est pas définit</returns>
        public static System.Object GetCustomAttributesNotAllowMultiple(System.Type typeAttribute, System.Object instance, bool inherit)
        {
            // Untyped twin of the generic single-attribute getter, searching with the caller's
            // inherit flag.
            object[] res = GetCustomAttributes(typeAttribute, instance, inherit);

            if (CollectionUtils.IsElementArray(res))
            {
                if (res.Length <= 1)
                {
                    // One match is returned as a plain object; the caller must cast it to the
                    // attribute type.
                    return res[0];
                }
                else
                {
                    // Several matches raise the same exception as the generic version, named after
                    // typeAttribute.
                    throw new ITCArgumentException(typeAttribute.FullName + " is AllowMultiple = true");
                }
            }
            // null stands for "attribute absent" here, matching default(T) in the generic version.
            return null;
        }
        #endregion


    }

}

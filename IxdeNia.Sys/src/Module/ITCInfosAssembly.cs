using System;
using System.Diagnostics;
using System.Reflection;

using IxdeNia.Sys.AOP;
using IxdeNia.Sys.ITCReflection;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.Module
{
    /// <summary>
    /// Classe d'informations statique d'un module
    /// Contient toutes les informations de paramétrage d'un module <see cref="Assembly"/>.
    /// Même si elle exhibe des propriétés publiques en lecture-écriture
    /// Par défaut rien ne fonctionne si le module n'est pas chargé!
    /// </summary>
    [Serializable]
    [DebuggerDisplay("Title = {Title}; Version = {Vers}")]
    public class ITCInfosAssembly : AbstractIdentifInstance<Guid, IITCInfosAssembly>, IITCInfosAssembly, IITCInfosFileAssembly
    {
        // Information sur le module

        private readonly Version assemblyVersion;
        /// <summary>
        /// The significant version is derived from the file version and the rule in the
        /// constructor, not read directly from an attribute.
        /// </summary>
        private readonly Version significantVersion;
        private readonly Version fileVersion;
        private readonly string codeBase;
        private readonly string assemblyName;
        private readonly string fullNameAssembly;
        private readonly SignificantVersion significantVersionRule;
        private string title;
        private string description;
        private string configuration;
        private string company;
        private string product;
        private string copyright;
        private string trademark;
        private string culture;
        private string resume;
        /// <summary>
        /// The assembly reference is not serialized; it is looked up again by name after
        /// deserialization.
        /// </summary>
        [NonSerialized]
        private Assembly assembly;

        /// <summary>
        /// Propriété d'accés à l'assembly reférence par sa classe d'informations
        /// </summary>
        public Assembly AssemblyClass
        {[System.Security.Permissions.ReflectionPermission(System.Security.Permissions.SecurityAction.Assert, Flags=System.Security.Permissions.ReflectionPermissionFlag.MemberAccess)]
        get { return this.assembly; } }

        /// <summary>
        /// Pour être compatble binairement : depuis la 11.19 lorsqu'on désérialise on essaye de re-associer un Assembly
        /// </summary>
        /// <param name="context"></param>
        [System.Runtime.Serialization.OnDeserialized]
        private void SetAssemblyOnDeserialized(System.Runtime.Serialization.StreamingContext context)
        {
            // Only the simple name is kept, so the reload resolves by that name rather than by
            // full identity; the name is empty when GetName returned null at construction.
            this.assembly = AssemblyUtils.Provider.Load(assemblyName);
        }

        /// <summary>
        /// Nom complet de l'assembly
        /// </summary>
        public string FullNameAssembly
        { get { return fullNameAssembly; } }
        /// <summary>
        /// Titre de l'assembly.
        /// </summary>
        public string Title
        { get { return title; } }
        /// <summary>
        /// Description de l'assembly.
        /// </summary>
        public string Description
        { get { return description; } }
        /// <summary>
        /// Résumé de la description de l'assembly.
        /// </summary>
        public string Resume
        { get { return resume; } }
        /// <summary>
        /// Configuration de l'assembly.
        /// </summary>
        public string Configuration
        { get { return configuration; } }
        /// <summary>
        /// Société à l'origine du développement de l'assembly.
        /// </summary>
        public string Company
        { get { return company; } }
        /// <summary>
        /// Nom du produit dont fait partie l'assembly.
        /// </summary>
        public string Product
        { get { return product; } }
        /// <summary>
        /// Copyright de l'assembly.
        /// </summary>
        public string Copyright
        { get { return copyright; } }
        /// <summary>
        /// Marque ou marque déposée de la société à l'origine du développment de l'assembly.
        /// </summary>
        public string Trademark
        { get { return trademark; } }
        /// <summary>
        /// Culture de l'assembly.
        /// </summary>
        public string Culture
        { get { return culture; } }
        /// <summary>
        /// Règle de version significative définie pour l'assembly.
        /// </summary>
        public SignificantVersion SignificantVersionRule
        { get { return significantVersionRule; } }

        /// <summary>
        /// Crée une nouvelle instance de la classe <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="assembly">l'assembly source.</param>
        public ITCInfosAssembly(Assembly assembly)
        {
            // The assembly is required: every field below is read from it.
            if (assembly == null) { throw new ITCArgNullException("assembly"); }
            
            // The Guid read from the assembly becomes the Id that drives equality, hashing and
            // comparison for this instance.
            SetId(_StandardAttributeUtils.GetGuid(assembly));
            
            title = _StandardAttributeUtils.GetAssemblyTitle(assembly);
            // When no description is declared, the default text of DescriptionAttribute is used.
            description = _StandardAttributeUtils.GetDescription(assembly, System.ComponentModel.DescriptionAttribute.Default.Description, true);
            configuration = _StandardAttributeUtils.GetAssemblyConfiguration(assembly);
            company = _StandardAttributeUtils.GetAssemblyCompany(assembly);
            product = _StandardAttributeUtils.GetAssemblyProduct(assembly);
            copyright = _StandardAttributeUtils.GetAssemblyCopyright(assembly);
            trademark = _StandardAttributeUtils.GetAssemblyTrademark(assembly);
            culture = _StandardAttributeUtils.GetAssemblyCulture(assembly);
            resume = _StandardAttributeUtils.GetAssemblyResume(assembly);
            // If GetName returns null, the code base and simple name are both set to empty strings
            // below.
            AssemblyName name = assembly.GetName();

            // The full name is taken from the assembly itself, so it is set even when the name
            // object is null.
            fullNameAssembly = assembly.FullName;
            
                    if (name != null) {
                          codeBase = name.CodeBase;
                          assemblyName = name.Name;
                      }
                      else {
                          codeBase = string.Empty;
                          assemblyName = string.Empty;
                      }

            assemblyVersion = _StandardAttributeUtils.GetAssemblyVersion(assembly);
            fileVersion = new Version(_StandardAttributeUtils.GetAssemblyFileVersion(assembly));
            significantVersionRule = _StandardAttributeUtils.GetDefinedSignificantVersion(assembly);
            // This must run after the file version and the rule are set, because it is computed
            // from both.
            significantVersion = _StandardAttributeUtils.GetSignificantVersion(fileVersion, significantVersionRule);
            // The assembly is stored last, so it is kept only when every attribute read above has
            // succeeded.
            this.assembly = assembly;

        }

        /// <summary>
        /// Définit l'opérateur d'infériorité pour deux instances <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 sont du même type et que v1 est antérieure v2; sinon retourne false.</returns>
        public static bool operator <(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            
            // Comparer deux version d'un assembly pour savoir laquelle est inférieure.
            if (!v1.Equals(v2)) { return false; }
            // Every comparison operator first requires v1.Equals(v2), meaning the same Id. For two
            // different modules each operator except != returns false. A null v1 throws
            // NullReferenceException, except in == and !=. Versions are compared under v1's rule only.
            return  _ClassUtils.CompareVersion(v1.SignificantVersionRule, v1.significantVersion, v2.significantVersion) < 0;
        }

        /// <summary>
        /// Définit l'opérateur d'inférerio-égalité pour deux instances de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 sont du même type  que v1 est antérieur ou égale à v2; sinon retourne false.</returns>
        public static bool operator <=(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            
            // Comparer deux version d'un assembly pour savoir laquelle est inférieure.
            if (!v1.Equals(v2)) { return false; }
            // Uses the same Id gate as <; the significant versions are compared with <= 0.
            return  _ClassUtils.CompareVersion(v1.SignificantVersionRule, v1.significantVersion, v2.significantVersion) <= 0;
        }
        
        /// <summary>
        /// Définit l'opérateur d'inégalité pour deux instances de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 ne sont pas égaux au sens de l'opérateur ==; sinon retourne false.</returns>
        public static bool operator !=(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            
            // Comparer deux version d'un assembly pour savoir si elles diffèrent.
            // This is the negation of ==, so it is true for different modules, when only one
            // operand is null, or when the significant versions differ.
            return !(v1 == v2);
        }

        /// <summary>
        /// Définit l'opérateur d'égalité pour deux instances de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 sont de même type et que éégaux; sinon retourne false.</returns>
        public static bool operator ==(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            // Comparer deux version d'un assembly pour savoir si elles sont égales.
            if (object.ReferenceEquals(v1, null)) { return object.ReferenceEquals(v2, null); }
            if (!v1.Equals(v2)) { return false; }
            // For the same module this is true when the significant versions compare equal under
            // v1's rule.
            return _ClassUtils.CompareVersion(v1.SignificantVersionRule, v1.significantVersion, v2.significantVersion) == 0;
        }

        /// <summary>
        /// Définit l'opérateur de supériorité pour deux instances de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 sont du même type et que v1 est postérieure v2; sinon retourne false.</returns>
        public static bool operator >(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            // Comparer deux version d'un assembly pour savoir laquelle est supérieure.
            if (!v1.Equals(v2)) { return false; }
            // Uses the same Id gate as the other operators; the significant versions are compared
            // with > 0.
            return _ClassUtils.CompareVersion(v1.SignificantVersionRule, v1.significantVersion, v2.significantVersion) > 0;
        }

        /// <summary>
        /// Définit l'opérateur de supérirorité-égalité pour deux instances de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="v1">la première version à comparer.</param>
        /// <param name="v2">la deuxième version à comparer.</param>
        /// <returns>Retourne true si v1 et v2 sont du même type et  que v1 est postérieur ou égale à v2; sinon retourne false.</returns>
        public static bool operator >=(ITCInfosAssembly v1, ITCInfosAssembly v2)
        {
            // Comparer deux version d'un assembly pour savoir laquelle est supérieure.
            if (!v1.Equals(v2)) { return false; }
            // Uses the same Id gate as the other operators; the significant versions are compared
            // with >= 0.
            return _ClassUtils.CompareVersion(v1.SignificantVersionRule, v1.significantVersion, v2.significantVersion) >= 0;
        }

        /// <summary>
        /// Vérifie le type de l'objet en cours.
        /// </summary>
        /// <param name="obj">l'object à identifier.</param>
        /// <returns>Retourne true si le type de l'objet est <see cref="string"/> ou <see cref="Assembly"/>; sinon retourne false.</returns>
        protected sealed override bool ExtendSupportedType(object obj)
        {
            // The runtime type must be exactly string or Assembly; derived types are not matched,
            // and a null obj throws here.
            if (obj.GetType() == typeof(string)) { return true; }
            if (obj.GetType() == typeof(Assembly)) { return true; }
            return false;
        }
        /// <summary>
        /// Compare l'objet par rapport l'instance en cours.
        /// </summary>
        /// <param name="obj">l'objet à comparer.</param>
        /// <returns>Retourne un intégeur identifiant les valeurs de comparaisons.</returns>
        protected sealed override int ExtendCompareTo(object obj)
        {
            // A string is read as a Guid, so any text that is not in Guid format throws
            // FormatException.
            if (obj.GetType() == typeof(string))
            { return Id.CompareTo(new Guid((string)obj)); }
            // Any other supported object is treated as an Assembly, and its declared Guid is
            // compared with this Id.
            return Id.CompareTo(StandardAttributeUtils.GetGuid((Assembly)obj));
        }
        /// <summary>
        /// Etend l'egalité d'une instance.
        /// </summary>
        /// <param name="obj">l'objet à tester.</param>
        /// <returns>Retourne true si l'identifiant est identique; sinon retourne false.</returns>
        protected sealed override bool ExtendEquals(object obj)
        { return Id.Equals(new Guid((string)obj)); }

        #region AbstractRecoverId<Guid, IITCAssemblyInformation> Membres
        /// <summary>
        /// Retourne identification HashCode de l'objet.
        /// </summary>
        /// <returns>Retourne un intégeur.</returns>
        protected override int DoGetHashCode()
        { return Id.GetHashCode(); }
        /// <summary>
        /// Retourne une chaine de caractère décrivant l'instance.
        /// </summary>
        /// <returns>nom complet de l'assembly</returns>
        protected override string DoToString()
        { return fullNameAssembly; }
        /// <summary>
        /// Testt l'egalité de l'instance par rapport à un autre du même type.
        /// </summary>
        /// <param name="other">autre instance de <see cref="ITCInfosAssembly"/>.</param>
        /// <returns>Retourne true si l'identifiant est identique; sinon retourne false.</returns>
        protected override bool DoEquals(Guid other)
        { return Id.Equals(other); }
        /// <summary>
        /// Compare l'instance en cours par rapport à une autre instance de <see cref="ITCInfosAssembly"/>.
        /// </summary>
        /// <param name="other">autre instance de <see cref="ITCInfosAssembly"/>.</param>
        /// <returns>Retourne un intégeur de comparaison.</returns>
        protected override int DoCompareTo(Guid other)
        { return Id.CompareTo(other); }
        #endregion

        #region IITCFileInfosAssembly

        /// <summary>
        /// Retourne l'emplacement sur le disque de l'assembly ou 'string.empty' si indéterminé.
        /// </summary>
        public string CodeBase
        { get { return codeBase; } }
        /// <summary>
        /// Retourne le nom de l'assembly
        /// si le nom de fichier n'est pas déclaré la valeur est 'string.empty'.
        /// </summary>
        public string AssemblyName
        { get { return assemblyName; } }
        /// <summary>
        /// Retourne la valeur de l'information donnée en paramètre.
        /// </summary>
        /// <param name="infoName"></param>
        /// <returns></returns>
        public string GetInfos(string infoName)
        {
            // Always returns null; no information name is looked up.
            return null;
        }
        /// <summary>
        /// Retourne les différents informations de l'assembly.
        /// </summary>
        /// <returns></returns>
        public string[] GetNamesInfo()
        {
            // Always returns null, not an empty array.
            return null;
        }
        /// <summary>
        /// Retourne la version du fichier de l'assembly.
        /// </summary>
        public Version FileVersion
        { get { return fileVersion; } }

        /// <summary>
        /// This holds the file version reduced by SignificantVersionRule, and it is the value the
        /// comparison operators use.
        /// </summary>
        public Version SignificantVersion
        { get { return significantVersion; } }

        #endregion

        #region IITCInfosAssembly

        /// <summary>
        /// The assembly version comes from the assembly attributes, separately from the file
        /// version.
        /// </summary>
        public Version AssemblyVersion
        { get { return assemblyVersion; } }

        string IITCInfosFileAssembly.FileVersion
        { get { return fileVersion.ToString(); } }

        /// <summary>
        /// The text form of the derived significant version.
        /// </summary>
        string IITCInfosFileAssembly.SignificantVersion
        { get { return significantVersion.ToString(); } }
        
        /// <summary>
        /// The text form of the assembly version.
        /// </summary>
        string IITCInfosAssembly.AssemblyVersion
        { get { return assemblyVersion.ToString(); } }

        #endregion

        /// <summary>
        /// Always true, because an instance can only be built from a loaded Assembly.
        /// </summary>
        public bool IsLoad
        { get { return true; } }

    }
}

using System;
using Ox.Sys;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using System.Reflection;
using IxdeNia.Sys.Module;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// Classe de base pour la gestion des dépendances sy système de fichier. <br/>
    /// </summary>
    /// <remarks>
    /// Comme : <see cref=" Ox.Sys.OxComponentModel.RegistryAssemblyDependentAttribute"/>, <see cref=" Ox.Sys.OxComponentModel.SettingAssembliesDependentAttribute"/>.<br/>
    /// </remarks>
    [AttributeUsage(AttributeTargets.All
                   , AllowMultiple = true
                   , Inherited = false)]
    public abstract class AssemblyDependentAttribute : OxBaseAttribute
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyDependentAttribute"/> class.
        /// </summary>
        protected AssemblyDependentAttribute()
            : this(null)
        {
        }
        

        /// <summary>
        /// Null means "not decided yet"; SetAssembly fills it from the settings attribute or from
        /// the assembly itself.
        /// </summary>
        private SignificantVersion? _CompareMmode;

        /// <summary>
        /// Gets or sets the compare mode.
        /// </summary>
        /// <value>The compare mode.</value>
        /// <remarks>
        /// La propriété <see cref="CompareMode"/> peut préciser la portée de la comparaison
        /// </remarks>
        public SignificantVersion? CompareMode
        {
            get { return _CompareMmode; }
            protected set 
            {
                
                _CompareMmode = value; 
            }

        }


        /// <summary>
        /// Initializes a new instance of the <see cref="AssemblyDependentAttribute"/> class.
        /// </summary>
        /// <param name="significantVersion">The significant version.</param>
        protected AssemblyDependentAttribute(SignificantVersion? significantVersion)
        {
            this._CompareMmode = significantVersion;
        }
    }

    /// <summary>
    /// Enregistrement de la liste des dépendances de dll du programme appelant. <br/>
    /// Ce qui permet d'être assuré en cas de déploiemnt que toutes les dll utilisé sont bien présentes. <br/>
    /// </summary>
    /// <remarks>
    /// Cette attribruts peut être placé à l'enssemble des composans. <br/>
    /// Les spécificité titre et description ne sont pas requis par l'asemblage. <br/>
    /// </remarks>
    [AttributeUsage(AttributeTargets.Assembly
                    , AllowMultiple = true
                    , Inherited = false)]
    [System.Diagnostics.DebuggerDisplay("AssemblyName = {AssemblyName}; FileVersion = {FileVersion}")]
    public class RegistryAssemblyDependentAttribute : AssemblyDependentAttribute, IOxAssemblyDependentInfo, IITCInfosFileAssembly
    {

        private string assemblyName;
        private bool autoLoadAssembly;
        private string version;
        private bool isLoad;
        private string significantVersion;
        private AssemblyDependentCheckMode checkMode;

        /// <summary>
        /// Gets or sets the check mode.
        /// </summary>
        /// <value>The check mode.</value>
        public AssemblyDependentCheckMode CheckMode
        {
            get { return this.checkMode; }
            set { this.checkMode = value; }
        }



        /// <summary>
        /// Gets the file version.
        /// </summary>
        /// <value>The file version.</value>
        public string FileVersion
        {
            get { return this.version; }
        }


        /// <summary>
        /// Gets a value indicating whether [version is defined]. <br/>
        /// </summary>
        /// <value>
        /// <c>true</c> if [version is defined]; otherwise, <c>false</c>.
        /// </value>
        public bool VersionIsDefined
        {
            // An empty or whitespace-only version counts as undefined, and so does null.
            get { return !this.version.IsNullOrEmptyOrWhiteSpace(); }
        }

     
        /// <summary>
        /// Gets or sets a value indicating whether [auto load assembly].
        /// </summary>
        /// <value><c>true</c> if [auto load assembly]; otherwise, <c>false</c>.</value>
        /// <remarks>
        /// Permet de précise si l'objet doit être forcé en chargeemnt même s'il existe dans le domaine courant.
        /// Si la version n'est pas précisé, le chargement sera forcé
        /// </remarks>
        public bool AutoLoadAssembly
        {
            // With no version given, loading is always forced, whatever was set here.
            get { return autoLoadAssembly || !VersionIsDefined; }
            set { autoLoadAssembly = value; }
        }


        /// <summary>
        /// Gets the name of the assembly.
        /// </summary>
        /// <value>The name of the assembly.</value>
        public string AssemblyName
        {
            get { return this.assemblyName; }
        }

        public RegistryAssemblyDependentAttribute(Assembly assembly, IOxSettingAssembliesDependent defaultValue)
            : base()
        {
            // Only the simple name is kept; version, culture and key are read again in
            // SetAssembly.
            this.assemblyName = assembly.GetName().Name;
            SetAssembly(assembly, defaultValue);
            this.checkMode = AssemblyDependentCheckMode.CheckIfExist;
        }

        public RegistryAssemblyDependentAttribute(string assemblyName, SignificantVersion? significantVersion)
            : this(assemblyName, null, significantVersion)
        {
        }

        public RegistryAssemblyDependentAttribute(string assemblyName)
            : this(assemblyName, null, null)
        {
        }

        public RegistryAssemblyDependentAttribute(string assemblyName, string version)
            : this(assemblyName, version, null)
        {
        }
        
        public RegistryAssemblyDependentAttribute(string assemblyName, string version, SignificantVersion? significantVersion)
            : base(significantVersion)
        {
            this.assemblyName = assemblyName;
            this.version = version;
            this.checkMode = AssemblyDependentCheckMode.CheckIfExist;
        }
        


        /// <summary>
        /// Gets the significant version.
        /// </summary>
        /// <value>The significant version.</value>
        public string SignificantVersion
        {
            get { return this.significantVersion; }
        }


        #region IITCInfosFileAssembly Members
        string IITCInfosFileAssembly.CodeBase
        {
            get { return string.Empty; }
        }

        bool IITCInfosFileAssembly.IsLoad
        {
            get { return isLoad; }
        }
        #endregion

        /// <summary>
        /// Fills in what the attribute left open, using the loaded assembly: file version, compare
        /// mode, then the reduced version string.
        /// </summary>
        internal void SetAssembly(Assembly assembly, IOxSettingAssembliesDependent defaultValue)
        {
            this.isLoad = true;


            // A version written in the attribute takes precedence over the file version of the
            // assembly.
            if (!VersionIsDefined)
            {
                this.version = assembly.GetAssemblyFileVersion();
            }

            // The value on this attribute comes first, then the assembly-wide default, then the
            // value defined on the assembly.
            if (!CompareMode.HasValue)
            {
                // defaultValue must not be null, because it is read without a check.
                if (!defaultValue.CompareMode.HasValue)
                {
                    CompareMode = assembly.GetDefinedSignificantVersion();
                }
                else
                {
                    CompareMode = defaultValue.CompareMode.Value;
                }

            }


            // The version must parse as System.Version, with 2 to 4 numeric parts, or this throws;
            // CompareMode.Value is always set by this point.
            this.significantVersion = new Version(this.version).GetSignificantVersion(CompareMode.Value).ToString();
        }


        #region IOxAssemblyDependentInfo Members

        SignificantVersion IOxAssemblyDependentInfo.CompareMode
        {
            // Throws when read before SetAssembly has given a value to CompareMode.
            get { return CompareMode.Value; }
        }

        #endregion
       
    }

    
    /// <summary>
    /// One per assembly; it supplies the default compare mode for the
    /// RegistryAssemblyDependentAttribute entries declared on that assembly.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly
                   , AllowMultiple = false
                   , Inherited = false)]
    public sealed class SettingAssembliesDependentAttribute : AssemblyDependentAttribute, IOxSettingAssembliesDependent
    {
        private OxDependentDllType dependentDllType;

        /// <summary>
        /// Gets or sets the type of the dependent DLL.
        /// </summary>
        /// <value>The type of the dependent DLL.</value>
        public OxDependentDllType DependentDllType
        {
            get { return dependentDllType; }
            set { dependentDllType = value; }
        }



        public SettingAssembliesDependentAttribute()
            : base()
        {
            this.dependentDllType = OxDependentDllType.Default;
        }
             
        

        public SettingAssembliesDependentAttribute(SignificantVersion? significantVersion)
            : base(significantVersion)
        {
            this.dependentDllType = OxDependentDllType.Default;
        }
        
    }
    
  
}

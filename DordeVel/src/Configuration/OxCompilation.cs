using System;
using System.Configuration;
using System.ComponentModel;
using IxdeNia.Sys.Utils.Classes.Configuration;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
namespace DordeVel.Configuration
{
    /// <summary>
    /// Informations de compilations.
    /// </summary>
    [Serializable()]
    public sealed class OxCompilation : ITCConfigurationElement, IOxCompilation, IOxSetCompilation
    {
        #region Constantes
        /// <summary>
        /// Le nom de la propriété Debug
        /// </summary>
        private const string cst_Debug = "Debug";
        /// <summary>
        /// Le nom de la propriété ExceptionToStringMode
        /// </summary>
        private const string cst_ExceptionToStringMode = "ExceptionToStringMode";
        /// <summary>
        /// La valeur par défaut des informations de compilation
        /// n'exclut pas les informations d'exécutions en Release.
        /// </summary>
        private const bool DefaultValue_Debug = false;
        #endregion
        #region Attributs
        /// <summary>
        /// Defaults to false when the attribute is missing.
        /// </summary>
        private static ConfigurationProperty p_Debug = new ConfigurationProperty(
            cst_Debug, typeof(bool), DefaultValue_Debug,
            StdValidatorsAndConvertersUtils.BooleanConverter,
            null,
            ConfigurationPropertyOptions.None);

        /// <summary>Le mode pour obtenir les messages et les exceptions important ou tout.</summary>
        private static ConfigurationProperty p_ExceptionToStringMode = new ConfigurationProperty(
            cst_ExceptionToStringMode, typeof(ExceptionMemberToString),
            OxErrorHelper.ExceptionMemberToString,
            new ITCEnumConverter<ExceptionMemberToString>(),
            null,
            ConfigurationPropertyOptions.None);

        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        /// <summary>
        /// Caches the Debug value so it is read from the configuration only once.
        /// </summary>
        private bool _Debug;

        /// <summary>
        /// Once Debug has been set in code, the configured value is never read again.
        /// </summary>
        private bool _ReadValue;

        #endregion

        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            // Both properties are declared above, so the field initialiser runs after they exist.
            return new ConfigurationPropertyCollection {p_Debug, p_ExceptionToStringMode};
        }

        #region Méthodes

        /// <summary>
        /// Propriétés de configuration
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Obtient sinon défini si l'evironnement de travail est en mode Debug ou non.
        /// </summary>
        [ConfigurationProperty(
            cst_Debug,
            IsRequired = false,
            IsKey=false,
            DefaultValue = DefaultValue_Debug)
        ]
        [TypeConverter(typeof(BooleanConverter))]
        public bool Debug
        {
            get
            {
                if (!_ReadValue)
                {
                    // Read lazily on first access, after deserialisation has filled the base
                    // values.
                    _Debug = (bool)base[p_Debug];
                    _ReadValue = true;
                }
                return _Debug;
            }
            set
            {
                // The value is only held in memory; the base configuration value is left
                // unchanged.
                _Debug = value;
                _ReadValue = true;
            }
        }

        /// <summary>
        /// Obtient sinon défini le mode de conversion d'une exception au sens de OXMSIL.
        /// </summary>
        [ConfigurationProperty(
           cst_ExceptionToStringMode,
           IsRequired = false,
           IsKey = false)
        ]
        [TypeConverter(typeof(ITCEnumConverter<ExceptionMemberToString>))]
        public ExceptionMemberToString ExceptionToStringMode
        {
            // Missing attributes fall back to the global default from OxErrorHelper.
            get { return (ExceptionMemberToString)base[p_ExceptionToStringMode]; }
            set { base[p_ExceptionToStringMode] = value; }
        }
        #endregion
    }
}

using System;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config;
using System.Configuration;
using System.ComponentModel;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Utils.Classes.Configuration;
namespace DordeVel.Configuration
{
    /// <summary>
    /// Configuration générale des param gneraux utilisé dans les applications.
    /// </summary>
    [Serializable()]
    public sealed class OxGeneralSetting : ITCConfigurationElement, IOxGeneralSetting, IOxSetting
    {
        #region Constantes
        /// <summary>
        /// Le nom de la propriété ForcesGarbage.
        /// </summary>
        private const string cst_ForcesGarbage = "ForcesGarbage";
        /// <summary>
        /// Le nom de la propriété IntervalGarbage.
        /// </summary>
        private const string cst_IntervalGarbage = "IntervalGarbage";
        /// <summary>
        /// Le nom de la propriété AsyncOperationMode.
        /// </summary>
        private const string cst_AsyncOperationMode = "AsyncOperationMode";
        /// <summary>
        /// La valeur par défaut de la propriété IntervalGarbage.
        /// </summary>
        private const int cst_DefaultInterval = 2 * 60 * 1000;
        #endregion
        #region Attributs
        /// <summary>
        /// Le propriété de configuration ForcesGarbage.
        /// </summary>
        private static ConfigurationProperty p_ForcesGarbage = new ConfigurationProperty(
            cst_ForcesGarbage, typeof(bool), true,
            StdValidatorsAndConvertersUtils.BooleanConverter,
            null,
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// Le propriété de configuration AsyncOperationMode.
        /// </summary>
        private static ConfigurationProperty p_AsyncOperationMode =
            new ConfigurationProperty(
            cst_AsyncOperationMode, typeof(bool), false,
            StdValidatorsAndConvertersUtils.BooleanConverter,
            null,
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// Le propriété de configuration IntervalGarbage.
        /// </summary>
        private static ConfigurationProperty p_IntervalGarbage = new ConfigurationProperty(
            cst_IntervalGarbage, typeof(int), cst_DefaultInterval,
            StdValidatorsAndConvertersUtils.Integer32Converter,
            new IntegerValidator(100, Int32.MaxValue),
            ConfigurationPropertyOptions.None);
        /// <summary>
        /// Liste des propriétés de la configuration.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();
        #endregion

        #region Constructeurs
        /// <summary>
        /// Initialise la propriété de la liste des propriétós de configuration
        /// </summary>
        /// <returns></returns>
        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            // The property declarations come earlier in the file, which matters for static
            // initialisation order.
            return new ConfigurationPropertyCollection { p_ForcesGarbage, p_IntervalGarbage, p_AsyncOperationMode };
        }

        #endregion
        #region Méthodes

        /// <summary>
        /// Propriétés de configuration.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        #endregion

        #region Propriétés de OxGeneralSetting
        /// <summary>
        /// Force la génération garbage.
        /// </summary>
        [ConfigurationProperty(
            cst_ForcesGarbage,
            IsRequired = false,
            IsKey = false,
            DefaultValue = true)
        ]
        [TypeConverter(typeof(BooleanConverter))]
        public bool ForcesGarbage
        {
            // Defaults to true, so forced collection is on unless the file turns it off.
            get { return (bool)base[p_ForcesGarbage]; }
            set { base[p_ForcesGarbage] = value; }
        }

        /// <summary>
        /// Intervalle en millisecondes du garbage forcé.
        /// </summary>
        [ConfigurationProperty(
            cst_IntervalGarbage,
            IsRequired = false,
            IsKey = false,
            DefaultValue = cst_IntervalGarbage)
        ]
        [TypeConverter(typeof(Int32Converter))]
        public int IntervalGarbage
        {
            // The validator rejects values under 100 ms. The default of 2*60*1000 gives 120000 ms,
            // that is two minutes.
            get { return (int)base[p_IntervalGarbage]; }
            set { base[p_IntervalGarbage] = value; }
        }

        /// <summary>
        /// Defaults to false when the attribute is missing.
        /// </summary>
        [ConfigurationProperty(
            cst_AsyncOperationMode,
            IsRequired = false,
            IsKey = false,
            DefaultValue = false)
        ]
        [TypeConverter(typeof(BooleanConverter))]
        public bool AsyncOperationMode
        {
            // Reads the value from the configuration base for the AsyncOperationMode property.
            get { return (bool)base[p_AsyncOperationMode]; }
            set { base[p_AsyncOperationMode] = value; }
        }
        #endregion
    }
}

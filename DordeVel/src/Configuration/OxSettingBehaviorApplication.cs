using System;
using System.ComponentModel;
using System.Configuration;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils.Classes.Configuration;
using Ox.Sys.ModelException;

namespace DordeVel.Configuration
{
    /// <summary>
    /// La classe de comportements des applications
    /// </summary>
    [Serializable()]
    public sealed class OxSettingBehaviorApplication :
        ITCConfigurationElement, IOxSettingBehaviorApplication, IOxSetting
    {
        #region Constantes #########################################################

        /// <summary>
        /// Le nom de la propriété EnableVisualStyles.
        /// </summary>
        private const string cst_EnableVisualStyles = "EnableVisualStyles";
        /// <summary>
        /// Le nom de la propriété pour compatiblitée,
        /// le rendu du texte.
        /// </summary>
        private const string cst_CompatibleTextRenderingDefault = "CompatibleTextRenderingDefault";

        #endregion

        #region Attributs #########################################################


        /// <summary>
        /// Le paramètre d'activation des styles visuels.
        /// </summary>
        private static ConfigurationProperty p_EnableVisualStyles = new ConfigurationProperty(
            cst_EnableVisualStyles, typeof(bool), true,
            StdValidatorsAndConvertersUtils.BooleanConverter,
            null,
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// Le paramètres du rendu du texte.
        /// </summary>
        private static ConfigurationProperty p_CompatibleTextRenderingDefault =
            new ConfigurationProperty(
            cst_CompatibleTextRenderingDefault, typeof(bool), true,
            StdValidatorsAndConvertersUtils.BooleanConverter,
            null,
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// La liste des propriétés de la classe.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise la propriété de la liste des propriétós de configuration
        /// </summary>
        /// <returns></returns>
        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            // Both settings default to true when their attributes are missing.
            return new ConfigurationPropertyCollection {
                p_EnableVisualStyles, p_CompatibleTextRenderingDefault};
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Propriétés de configuration
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        #endregion


        #region Propriétés de IOxSettingBehaviorApplication

        /// <summary>
        /// Obtient sinon défini le paramètre si on active les thèmes d'interface sur l’application.
        /// </summary>
        [ConfigurationProperty(
            cst_EnableVisualStyles,
            IsRequired = false,
            IsKey = false,
            DefaultValue = true)
        ]
        [TypeConverter(typeof(BooleanConverter))]
        public bool EnableVisualStyles
        {
            // Defaults to true.
            get { return (bool)base[p_EnableVisualStyles]; }
            set { base[p_EnableVisualStyles] = value; }
        }

        /// <summary>
        /// Obtient sinon défini si les contrôles sur l’application sont
        /// rendu par GDI+ alors vrai en revanche si les contrôles sur l’application sont
        /// rendu par le GDI de Windows alors faux.
        /// </summary>
        [ConfigurationProperty(
            cst_CompatibleTextRenderingDefault,
            IsRequired = false,
            IsKey = false,
            DefaultValue = true)
        ]
        [TypeConverter(typeof(BooleanConverter))]
        public bool CompatibleTextRenderingDefault
        {
            // Defaults to true.
            get { return (bool)base[p_CompatibleTextRenderingDefault]; }
            set { base[p_CompatibleTextRenderingDefault] = value; }
        }

        #endregion

    }
}

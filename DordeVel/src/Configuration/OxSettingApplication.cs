using System;
using System.Configuration;

using IxdeNia.Sys;
using IxdeNia.Sys.Config;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCSecurity;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Utils;


namespace DordeVel.Configuration
{
    #region ClassConfig ####################################################
    /// <summary>
    ///  Classe de Configurations de type section pour les applications.
    ///  MSIL Generales
    /// </summary>
    [Serializable()]
    public sealed class OxSettingApplication :
        ITCConfigurationSection, IOxSettingApplication, IOxSetting
    {
        #region Constantes ############################################################
        
        /// <summary>
        /// Le nom de l'élément de configuration Security
        /// </summary>
        private const string cst_SettingSecurity = "Security";

        /// <summary>
        /// Le nom de l'élément de configuration Behavior.
        /// </summary>
        private const string cst_SettingBehavior = "Behavior";

        /// <summary>
        /// Le nom de l'élément de configuration General.
        /// </summary>
        private const string cst_General = "General";
        /// <summary>
        /// Le nom de l'élément de configuration Compilation.
        /// </summary>
        private const string cst_Compilation = "Compilation";
        #endregion
        #region Attributs

        /// <summary>
        /// La propriété express de sécurité virtualise express context de sécurié MSIL.
        /// </summary>
        private static ConfigurationProperty p_SettingSecurity = new ConfigurationProperty(
            cst_SettingSecurity,
            typeof(OxSettingSecurityApplication),
            new OxSettingSecurityApplication(),
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// La propriété express de comportement virtualise IOxSettingBehaviorApplication
        /// couche d'application de comportement MSIL.
        /// </summary>
        private static ConfigurationProperty p_SettingBehavior = new ConfigurationProperty(
            cst_SettingBehavior,
            typeof(OxSettingBehaviorApplication),
            new OxSettingBehaviorApplication(),
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// La propriété express de paramètres généraux de compilation virtualise IOxGeneralSetting
        /// couche d'application de paramètre général MSIL.
        /// </summary>
        private static ConfigurationProperty p_General = new ConfigurationProperty(
            cst_General,
            typeof(OxGeneralSetting),
            new OxGeneralSetting(),
            ConfigurationPropertyOptions.None);

        /// <summary>
        /// La propriété express de compilation virtualise IOxCompilation
        /// couche de compilation MSIL.
        /// </summary>
        private static ConfigurationProperty p_Compilation = new ConfigurationProperty(
            cst_Compilation,
            typeof(OxCompilation),
            new OxCompilation(),
            ConfigurationPropertyOptions.None);
        /// <summary>
        /// Must stay after the four property fields, since static initialisers run in text order.
        /// </summary>
        private static ConfigurationPropertyCollection _Properties = InitVarEnvironnement();

        #endregion
        private static ConfigurationPropertyCollection InitVarEnvironnement()
        {
            // The four child elements are each optional; a missing one falls back to the default
            // instance given in its property.
            return new ConfigurationPropertyCollection { 
                p_SettingSecurity, 
                p_SettingBehavior, 
                p_General,
                p_Compilation};
        }
        #region Méthodes

        /// <summary>
        /// Propriétés de configuration.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _Properties; }
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Obtient les paramètres de la couche de sécurité des applications.
        /// </summary>
        [ConfigurationProperty(
            cst_SettingSecurity,
            IsRequired = false,
            IsKey = false)
        ]
        public OxSettingSecurityApplication Security
        {
            get
            {
                // Returns a default security element when the section in the file has none.
                return (OxSettingSecurityApplication)base[p_SettingSecurity];
            }
        }

        /// <summary>
        /// Obtient les paramètres de la couche de comportement des applications.
        /// </summary>
        [ConfigurationProperty(
            cst_SettingBehavior,
            IsRequired = false,
            IsKey = false)
        ]
        public OxSettingBehaviorApplication Behavior
        {
            get
            {
                return (OxSettingBehaviorApplication)base[p_SettingBehavior];
            }
        }
        /// <summary>
        /// Obtient les paramètres généraux.
        /// </summary>
        [ConfigurationProperty(
          cst_General,
          IsRequired = false,
          IsKey = false)
        ]
        public OxGeneralSetting General
        {
            get
            {
                // Returns a default general element when the file has none.
                return (OxGeneralSetting)base[p_General];
            }
        }

        /// <summary>
        /// Obtient les paramètres de compilation.
        /// </summary>
        [ConfigurationProperty(
            cst_Compilation,
            IsRequired = false,
            IsKey = false)
        ]
        public OxCompilation Compilation
        {
            get
            {
                // Returns a default compilation element when the file has none.
                return (OxCompilation)base[p_Compilation];
            }
        }


        /// <summary>
        /// Interface pour l'obtention des paramètres
        /// </summary>
        IOxSettingBehaviorApplication IOxSettingApplication.Behavior
        {
            // Exposes the concrete element through the interface, the same object as the public
            // property.
            get { return Behavior; }
        }

        /// <summary>
        /// Interface pour l'obtention des paramètres
        /// </summary>
        IOxSettingSecurityApplication IOxSettingApplication.Security
        {
            get { return Security; }
        }

        /// <summary>
        /// Obtient un nouveau verrou d'application.
        /// </summary>
        /// <param name="name">le nom du verrou</param>
        /// <returns>le nouveau verrou d'application</returns>
        public IITCLockAppDomain NewLockAppDomain(string name)
        {
            // Delegates to the security element; what it does with the name is decided there.
            return Security.NewLockAppDomain(name);
        }

        /// <summary>
        /// Obtient un nouveau verrou de domaine d'application.
        /// </summary>
        /// <param name="identif">l'identifaiant du verrou</param>    
        /// <param name="name">le nom du verrou</param>
        /// <returns>le nouveau verrou d'application</returns>
        public IITCLockAppDomain NewLockAppDomain(string identif, string name)
        {
            // Passes both the identifier and the name on to the security element.
            return Security.NewLockAppDomain(identif, name);
        }


        /// <summary>
        /// Interface pour l'obtention des paramètres
        /// </summary>
        IOxGeneralSetting IOxSettingApplication.General
        {
            get { return General; }
        }

        /// <summary>
        /// Interface pour l'obtention des paramètres
        /// </summary>
        IOxCompilation IOxSettingApplication.Compilation
        {
            get { return Compilation; }
        }
        #endregion



    }
    #endregion
}

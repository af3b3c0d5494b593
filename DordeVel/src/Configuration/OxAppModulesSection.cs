using System.Configuration;
using IxdeNia.Sys.Config;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

using IxdeNia.Sys.Utils.Classes.Configuration;
namespace DordeVel.Configuration
{
    /// <summary>
    /// La section de configuration des modules de l'application.
    /// </summary>
    public sealed class OxAppModulesSection : ITCConfigurationSection
    {
        #region Propriétés
        /// <summary>
        /// Liste des propriétés déclarés.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get { return _properties; }
        }

        /// <summary>
        /// Liste des modules déclarés à ouvrir.
        /// </summary>
        [ConfigurationProperty("", IsDefaultCollection = true)]
        public OxAppModuleElementCollection OxModules
        {
            // This is the unnamed default collection, so module elements appear directly under the
            // section element.
            get { return (OxAppModuleElementCollection)base[_propOxHttpModules]; }
        }
        #endregion

        #region Attributs
        /// <summary>
        ///  La propriété de la liste des modules déclarés à ouvrir.
        /// </summary>
        private static readonly ConfigurationProperty _propOxHttpModules =
            new ConfigurationProperty(null, typeof(OxAppModuleElementCollection), null,
                ConfigurationPropertyOptions.IsDefaultCollection);

        /// <summary>
        /// La liste des propriétés.
        /// </summary>
        private static ConfigurationPropertyCollection _properties = InitOxHttpModules();
        #endregion
         
        #region Méthodes privées
        /// <summary>
        /// Initialisation de la listre des propriétés.
        /// </summary>
        private static ConfigurationPropertyCollection InitOxHttpModules()
        {
            // The collection is static and shared by every instance of the section.
            return new ConfigurationPropertyCollection{_propOxHttpModules};
        }

        #endregion
        
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public OxAppModulesSection()
            : base()
        {
        }

        /// <summary>
        /// Créer les modules de l'application.
        /// </summary>
        /// <returns>les modules de type OxAppModuleCollection</returns>
        internal IOxAppModuleCollection CreateModules()
        {
            OxAppModuleCollection col = new OxAppModuleCollection();
            // Modules are created in file order; a type that cannot be loaded or created stops the
            // whole creation.
            foreach (OxAppModuleElement element in OxModules)
            {
                col.AddModule(element.Name, element.Create());
            }

            return col;
        }

    }
}

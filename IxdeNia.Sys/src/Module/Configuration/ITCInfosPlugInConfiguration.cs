using System;
using System.ComponentModel;
using System.Configuration;

using IxdeNia.Sys.Module.Configuration.Classes;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes.Configuration;

namespace IxdeNia.Sys.Module.Configuration
{
    /// <summary>
    /// Classe de paramétrage de plugin d'assembly pour le framework.
    /// </summary>
    public sealed class ITCInfosPlugIn : ConfigurationElement
    {
        /// <summary>
        /// A plug-in name containing any of these characters, including a space, fails validation.
        /// </summary>
        private const string cst_InvalideCarac = " ~!@#$%^&*()[]{}/;'\"|\\";
        /// <summary>
        /// With the maximum below, a name must be between 1 and 255 characters, so an empty name is
        /// rejected.
        /// </summary>
        private const int cst_MinCarac = 1;
        private const int cst_MaxCarac = 255;
        private const string cst_p_PartialLoad = "partialload";
        private const string cst_p_NamePlugIn = "nameplugin";

        private static ConfigurationPropertyCollection propertyCollection;
        private static readonly ConfigurationProperty propNamePlugIn;
        private static readonly ConfigurationProperty propPartialLoad;
        /// <summary>
        /// Shared by all elements; it applies the length limits and rejected characters above.
        /// </summary>
        static ConfigurationValidatorBase nonEmptyStringValidator = new StringValidator(cst_MinCarac, cst_MaxCarac, cst_InvalideCarac);
        /// <summary>
        /// The converter trims surrounding white space before validation, so "  Lib " is checked
        /// and stored as "Lib".
        /// </summary>
        static TypeConverter whiteSpaceTrimStringConverter = new WhiteSpaceTrimStringConverter();

        static ITCInfosPlugIn()
        {
            // Define property and collection.

            propertyCollection = new ConfigurationPropertyCollection();

            // This is required and defaults to true; any entry set to false stops ChargeModules
            // with an exception.
            propPartialLoad = new ConfigurationProperty(
                cst_p_PartialLoad,
                typeof(bool),
                true,
                ConfigurationPropertyOptions.IsRequired);

            // The name is the element key used by GetElementKey, and it is required.
            propNamePlugIn = new ConfigurationProperty(
                cst_p_NamePlugIn,
                typeof(string), null,
                whiteSpaceTrimStringConverter,
                nonEmptyStringValidator,
                ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);

            // Properties are registered in the static constructor, so every element shares one
            // collection.
            propertyCollection.Add(propPartialLoad);
            propertyCollection.Add(propNamePlugIn);
        }

        /// <summary>
        /// Référence la collection des proprietées de configuration d'un proper.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        { get { return propertyCollection; } }

        /// <summary>
        /// Propriété de récupération du nom du plugin à tester.
        /// </summary>
        [StringValidatorAttribute(MinLength = cst_MinCarac, MaxLength = cst_MaxCarac, InvalidCharacters = cst_InvalideCarac)]
        [ConfigurationProperty(cst_p_NamePlugIn, DefaultValue = "", IsRequired = true, IsKey = true)]
        public string NamePlugIn
        {
            // Values are read through the ConfigurationProperty object rather than by name, so the
            // name constant and the attribute must agree.
            get { return (string)this[propNamePlugIn]; }
            set { this[propNamePlugIn] = value; }
        }
        /// <summary>
        /// Propriété de récupération du test de charge partiel du plugging.
        /// </summary>
        [ConfigurationProperty("partialload", DefaultValue = true, IsRequired = true, IsKey = false)]
        public bool PartialLoad
        {
            get { return (bool)this[propPartialLoad]; }
            set { this[propPartialLoad] = value; }
        }
    }

    /// <summary>
    /// Collection de paramètres d'accés aux plugins du framework.
    /// </summary>
    public sealed class ITCInfosPlugInCollection : ConfigurationElementCollection
    {
        // Define static properties.
        private static readonly ConfigurationPropertyCollection propertyCollection;

        /// <summary>
        /// The collection declares no properties of its own; its content is only the plug-in
        /// elements.
        /// </summary>
        static ITCInfosPlugInCollection()
        {
            // Create and add childelement.
            propertyCollection = new ConfigurationPropertyCollection();
        }

        /// <summary>
        /// Référence la collection des proprietées de configuration d'une collection de proper.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        { get { return propertyCollection; } }

        /// <summary>
        /// Propriété de lecture-écriture de la collection des références de plugins.
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ITCInfosPlugIn this[int index]
        {
            get { return (ITCInfosPlugIn)BaseGet(index); }
            set
            {
                // An existing element at the index is removed before the new one is added, so the
                // setter replaces it.
                if (BaseGet(index) != null) { BaseRemoveAt(index); }
                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Crée un nouvel élément de configuration de plugin.
        /// </summary>
        /// <returns></returns>
        protected override ConfigurationElement CreateNewElement()
        { return new ITCInfosPlugIn(); }

        /// <summary>
        /// Retourne le nom du plugin comme clé de l'élément.
        /// </summary>
        /// <param name="element"></param>
        /// <returns></returns>
        protected override object GetElementKey(ConfigurationElement element)
        { return ((ITCInfosPlugIn)element).NamePlugIn; }

        /// <summary>
        /// Ajout d'une référence du plugin à la  configuration.
        /// </summary>
        public void Add(ITCInfosPlugIn infosPlugIn)
        { BaseAdd(infosPlugIn); }

        /// <summary>
        /// Suppression d'une référence de type plugin.
        /// </summary>
        /// <param name="infosPlugIn">référence de plugin de type <see cref="IxdeNia.Sys.Module.Configuration.ITCInfosPlugIn"/>.</param>
        public void Remove(ITCInfosPlugIn infosPlugIn)
        { BaseRemove(GetElementKey(infosPlugIn)); }
        /// <summary>
        /// Supprime toutes les références des plugins du framework.
        /// </summary>
        public void Clear()
        { BaseClear(); }
    }

    /// <summary>
    /// Classe de configuration des modules formats plugins du framework.
    /// </summary>
    public sealed class ITCPlugInSection : ConfigurationSection
    {
        /// <summary>
        /// Nomnorme de la section de configuration des modules plugin.
        /// </summary>
        public const string cst_NameSection = "modulesplugin";

        /// <summary>
        /// A property with a null name flagged IsDefaultCollection lets the plug-in elements sit
        /// directly inside the section element.
        /// </summary>
        private static readonly ConfigurationProperty propPluginCollection;
        private static ConfigurationPropertyCollection properties;

        static ITCPlugInSection()
        {
            properties = new ConfigurationPropertyCollection();
            // The collection type passed here determines how child elements are built, through
            // CreateNewElement.
            propPluginCollection = new ConfigurationProperty(null, typeof(ITCInfosPlugInCollection), null, ConfigurationPropertyOptions.IsDefaultCollection);
            properties.Add(propPluginCollection);
        }

        /// <summary>
        /// Référence la collection des proprietées de configuration d'une collection.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        { get { return properties; } }

        /// <summary>
        /// Retourne l'objet de configuration.
        /// </summary>
        /// <returns>l'objet de configuration.</returns>
        protected override object GetRuntimeObject()
        { return base.GetRuntimeObject(); }

        /// <summary>
        /// Collection des paramétres plugins.
        /// </summary>
        [ConfigurationProperty("", DefaultValue = "", IsKey = true)]
        public ITCInfosPlugInCollection PlugInCollection
        { get { return (ITCInfosPlugInCollection)this[propPluginCollection]; } }

        /// <summary>
        /// A null section loads nothing. Entries are loaded in configuration order, so when an
        /// entry is set to false, the entries before it are already loaded when the exception is
        /// thrown.
        /// </summary>
        internal static void ChargeModules(ITCPlugInSection modulesPlugIn)
        {
            if (ClassUtils.Assigned(modulesPlugIn))
            {
                foreach (ITCInfosPlugIn objTmp in modulesPlugIn.PlugInCollection)
                {
                    // The plug-in name is passed to AppDomain.Load as an assembly name, so it must
                    // be resolvable by the loader; otherwise Load throws.
                    if (objTmp.PartialLoad)
                    { AppDomain.CurrentDomain.Load(objTmp.NamePlugIn); }
                    else
                    { throw new ITCInfosPlugInException("ITCSytemModulesSectionGroupe.ChargeModules", "Chargement non géré!!"); }
                }
            }
        }
    }
}

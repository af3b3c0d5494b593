/*
 * Configuration element linking one class, by its full name, to a manager name. The static
 * constructor builds the two property definitions with their converters and validators, and the
 * Properties override returns that collection, so these definitions are what the configuration
 * system uses to read and check the element. ManagerConfigQuery finds an entry by the requested
 * type's FullName and then uses NameManager to pick a manager.
 */
using IxdeNia.Sys.Config;
using IxdeNia.Sys.ITCData.Data.Query.Configuration.Interfaces;
using IxdeNia.Sys.Utils.Classes.Configuration;
using System.Configuration;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
    #region ITCInfosConnecteurManagerQuery
    public class ITCInfosConnecteurManagerQuery : ITCConfigurationElement, IITCInfosConnecteurManagerQuery
    {
        #region Define, Variables
        internal const string cst_P_NameManager = "NameManager";
        internal const string cst_P_ClassFullName = "ClassFullName";
        
        /// <summary>
        /// Shared by all instances; filled once in the static constructor.
        /// </summary>
        private static ConfigurationPropertyCollection propertyCollection;

        private static ConfigurationProperty p_NameManager;
        private static ConfigurationProperty p_ClassFulName;

        private static ConfigurationValidatorBase nameValidator;
        private static ConfigurationValidatorBase fullNameTypeValidator;
        private static System.ComponentModel.TypeConverter whiteSpaceTrimStringConverter;
        private static System.ComponentModel.TypeConverter nameConverter;
        #endregion

        #region Constructeur
        public ITCInfosConnecteurManagerQuery()
        {
        }
        #endregion

        #region Constructeur Static
        static ITCInfosConnecteurManagerQuery()
        {
            propertyCollection = new ConfigurationPropertyCollection();

            nameValidator = new ITCAlphaNumValidator();
            nameConverter = new ITCUpperTrimStringConverter();

            whiteSpaceTrimStringConverter = new System.Configuration.WhiteSpaceTrimStringConverter();
            fullNameTypeValidator = new ITCTypeNameValidator();

            // ClassFullName is required and is the key; whitespace around the value is trimmed
            // before ITCTypeNameValidator checks it, and the collection rejects two entries with
            // the same key.
            p_ClassFulName = new ConfigurationProperty(cst_P_ClassFullName, typeof(string), null, whiteSpaceTrimStringConverter, fullNameTypeValidator, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            // NameManager defaults to "DEFAUT" and passes through ITCUpperTrimStringConverter and
            // ITCAlphaNumValidator.
            p_NameManager = new ConfigurationProperty(cst_P_NameManager, typeof(string), "DEFAUT", nameConverter, nameValidator, ConfigurationPropertyOptions.IsRequired);

            propertyCollection.Add(p_NameManager);
            propertyCollection.Add(p_ClassFulName);
        }
        #endregion

        #region Surcharge

        protected override ConfigurationPropertyCollection Properties
        {
            get { return propertyCollection; }
        }

        #endregion
      
        #region Proprieté

        #region NameManager
        [AlphaNumValidator]
        [ConfigurationProperty(cst_P_NameManager, IsRequired = true, IsKey = false, DefaultValue = null)]
        [System.ComponentModel.TypeConverter(typeof(ITCUpperTrimStringConverter))]
        public string NameManager
        {
            // ManagerConfigQuery.IsDefautManager compares this with == against the default
            // manager's Name, an ordinal case-sensitive comparison; for example, if the default
            // manager were named "DEFAULT", the value "DEFAUT" would not match and would instead
            // be looked up in ManagerConfQuery.
            get { return (string)base[p_NameManager]; }
            set { base[p_NameManager] = value; }
        }
        #endregion

        #region ClassFullName
        [TypeNameValidator]
        [ConfigurationProperty(cst_P_ClassFullName, IsRequired = true, IsKey = true, DefaultValue = null)]
        [System.ComponentModel.TypeConverter(typeof(System.Configuration.WhiteSpaceTrimStringConverter))]
        public string ClassFullName
        {
            get { return (string)base[p_ClassFulName]; }
            set { base[p_ClassFulName] = value; }
        }
        #endregion

        #endregion

     }
    #endregion ITCInfosConnecteurManagerQuery
}

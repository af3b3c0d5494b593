/*
 * Declares the configuration element model shared by factory and service entries. The abstract
 * element carries a key Name, a required implementation Type, a persistence flag, an optional
 * interface Type and an interface-check flag, and the abstract collection keys such elements. All
 * five properties are built once in the static constructor into one static
 * ConfigurationPropertyCollection, which Properties returns, so every instance of every subclass
 * reads its schema from that single collection. ITCInfosFactoryService and ITCInfosService add
 * their own property to this same collection from their static constructors, through the protected
 * PropertyCollection accessor. Where they need the same naming rule as Name, they reuse
 * NameConverter and NameValidator.
 */
using System;
using System.Configuration;
using System.ComponentModel;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Utils.Classes.Configuration;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCFactoryServices.Classes;

namespace IxdeNia.Sys.ITCFactoryServices.Configuration
{
    #region Classe de Base

    public abstract class ITCInfosElement : ITCConfigurationElement, IITCInfosElement
    {
        #region attributs
        /// <summary>
        /// Attribute names as written in the configuration file, used when the
        /// ConfigurationProperty objects below are built.
        /// </summary>
        internal const string cst_p_Name = "Name";
        internal const string cst_ClassFullName = "ClassFullName";
        internal const string cst_p_IsPersistant = "IsPersistant";
        internal const string cst_p_InterfaceFullName = "InterfaceFullName";
        internal const string cst_p_VerifInterfaceImplementation = "VerifIImplementation";

        /// <summary>
        /// One schema shared by this class and every subclass, filled by the static constructor of
        /// this class and by those of its subclasses.
        /// </summary>
        private static ConfigurationPropertyCollection propertyCollection;

        private static ConfigurationProperty p_Name;
        private static ConfigurationProperty p_ClassFulName;
        private static ConfigurationProperty p_IsPersistant;
        private static ConfigurationProperty p_InterfaceFullName;
        private static ConfigurationProperty p_VerifInterfaceImplementaion;

        /// <summary>
        /// Name rule: one or more ASCII letters, digits, underscores or hyphens. For example
        /// "SRV_Main-2" matches, while "Srv Main" (space) or "Srv.Main" (dot) is rejected.
        /// </summary>
        private static ConfigurationValidatorBase nameValidator;

        private static TypeConverter typeNameConverter;
        private static TypeConverter nameConverter;
            
        #endregion

        #region Accesseur propriété

        /// <summary>
        /// These protected static accessors hand subclasses the same converters, validator and
        /// collection; ITCInfosService builds its NameFactoryServices property from NameConverter
        /// and NameValidator this way.
        /// </summary>
        protected static TypeConverter ITCTypeNameConverter
        {
            get
            {
                return typeNameConverter;
            }
        }

        protected static ConfigurationValidatorBase NameValidator
        {
            get
            {
                return nameValidator;
            }
        }

        protected static TypeConverter NameConverter
        {
            get
            {
                return nameConverter;
            }
        }

        protected static ConfigurationPropertyCollection PropertyCollection
        {
            get
            {
                return propertyCollection;
            }
        }
        #endregion

        #region Accesseur redéfinit 

        /// <summary>
        /// Returning the static collection makes the configuration system read and write only the
        /// properties registered in it, including those added later by subclass static
        /// constructors.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            get
            {
                return propertyCollection;
            }
        }

        #endregion

        #region Constructeur

        protected ITCInfosElement() : base() { }

        /// <summary>
        /// Runs once before the type is first used; the collection is created first because every
        /// property is added to it at the end.
        /// </summary>
        static ITCInfosElement()
        {
            propertyCollection = new ConfigurationPropertyCollection();
            
            //Validator pour le nom
            nameValidator = new ITCRegExValidator("^[_a-zA-Z0-9\\-]+$");
            
            typeNameConverter = StdValidatorsAndConvertersUtils.TypeOfConverter;

            nameConverter = new ITCUpperTrimStringConverter();

            // Name is both required and the key: an element without it fails to load, and its
            // converted value is what the collection uses to tell elements apart. The validator
            // checks the value produced by nameConverter.
            p_Name = new ConfigurationProperty(cst_p_Name,
                                               typeof(System.String),
                                               null, 
                                               nameConverter, 
                                               nameValidator,
                                               ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);

            // ClassFullName is parsed from a type name by the shared type converter and is
            // required; no validator is attached.
            p_ClassFulName = new ConfigurationProperty(cst_ClassFullName,
                                                       typeof(Type),
                                                       null,
                                                       typeNameConverter,
                                                       null,
                                                       ConfigurationPropertyOptions.IsRequired);

            // Optional flag that reads as false when the attribute is absent.
            p_IsPersistant = new ConfigurationProperty(cst_p_IsPersistant,
                   typeof(Boolean),
                   false);
            
            // Optional interface type; with a null default and no options, the getter yields null
            // when the attribute is omitted.
            p_InterfaceFullName = new ConfigurationProperty(cst_p_InterfaceFullName,
                                                            typeof(Type),
                                                            null,
                                                             typeNameConverter,
                                                            null,
                                                            ConfigurationPropertyOptions.None);

            // Interface-check flag that reads as true when omitted; unlike the other four it has
            // no typed accessor in this class.
            p_VerifInterfaceImplementaion = new ConfigurationProperty(cst_p_VerifInterfaceImplementation,
                                                                      typeof(Boolean),
                                                                      true);

            // The last two adds go through PropertyCollection, which returns the same static
            // field, so all five properties land in one collection.
            propertyCollection.Add(p_Name);
            propertyCollection.Add(p_ClassFulName);
            propertyCollection.Add(p_IsPersistant);
            PropertyCollection.Add(p_InterfaceFullName);
            PropertyCollection.Add(p_VerifInterfaceImplementaion);
        }

        #endregion

        #region IITCInfosElement membres

        [RegExValidator("^[_a-zA-Z0-9\\-]+$")]
        [ConfigurationProperty(cst_p_Name,
            IsRequired = true,
            IsKey = true,
            DefaultValue = "")]
        [TypeConverter(typeof(ITCUpperTrimStringConverter)), 
        ]
        public string Name
        {
            // The indexer is given the ConfigurationProperty object rather than a name, so the
            // value comes from the entry registered in the static constructor.
            get { return ((System.String)this[p_Name]); }
            set { this[p_Name] = value; }
        }

        [ConfigurationProperty(cst_ClassFullName,
            IsRequired = true,
            IsKey = false,
            DefaultValue = "")]
        [TypeConverter(typeof(ITCTypeNameConverter))]
        public Type ClassFullName
        {
            get { return ((System.Type)this[p_ClassFulName]); }
            set { this[p_ClassFulName] = value; }
        }

        [ConfigurationProperty(cst_p_IsPersistant,
            IsRequired = false,
            IsKey = false,
            DefaultValue = true)]
        public Boolean IsPersistant
        {
            get { return ((System.Boolean)this[p_IsPersistant]); }
            set { this[p_IsPersistant] = value; }
        }

        [ConfigurationProperty(cst_p_InterfaceFullName,
            IsRequired = false,
            IsKey = false, 
            DefaultValue = "")]
        [TypeConverter(typeof(ITCTypeNameConverter))]
        public Type InterfaceFullName
        {
            get { return ((System.Type)this[p_InterfaceFullName]); }
            set { this[p_InterfaceFullName] = value; }
        }

        #endregion
    }

    #endregion

    #region Collection de Base

    /// <summary>
    /// Restricting T to ITCInfosElement is what lets GetElementKey read Name from each element.
    /// </summary>
    public abstract class ITCInfosElementCollection<T> : ITCConfigurationElementCollection<T>, IITCInfosElementCollection<T> 
                                                                                            where T: ITCInfosElement
    {
        #region Constructeur
        protected ITCInfosElementCollection() { }
        #endregion

        #region Accesseur Protected

        /// <summary>
        /// True makes the base collection throw when an element whose key is already present is
        /// added, instead of replacing the first one.
        /// </summary>
        protected override bool ThrowOnDuplicate
        {
            get { return true; }
        }

        #endregion

        #region IITCInfosElementCollection membres
        /// <summary>
        /// The key is the converted Name. Two entries whose Names end up equal after conversion
        /// collide, and with ThrowOnDuplicate that is an error.
        /// </summary>
        protected override object GetElementKey(T element)
        {
            return element.Name;
        }
        #endregion
    }
    #endregion

}

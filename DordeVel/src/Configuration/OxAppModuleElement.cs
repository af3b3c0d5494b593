using System;
using System.Configuration;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Config.Helper;
using IxdeNia.Sys.Config;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils.Classes.Configuration;


namespace DordeVel.Configuration
{
    /// <summary>
    /// La classe des éléments de module à utiliser dans
    /// la section <see cref="OxAppModulesSection"/>.
    /// </summary>
    public class OxAppModuleElement : ITCConfigurationElement, IOxAppModuleElement
    {
        #region const
        /// <summary>
        /// Le nom de la constance de la propriété Name.
        /// </summary>
        private const string cst_P_Name = "Name";
        /// <summary>
        /// Le nom de la constance de la propriété TypeOf.
        /// </summary>
        private const string cst_P_TypeOf = "Type";
        #endregion
        #region Méthodes statiques
        /// <summary>
        /// La méthode de validation du type obtenu du fichier de configuration.
        /// </summary>
        /// <param name="value">la variable à tester</param>
        private static void Validate(object value)
        {
            // A null type is rejected here with the property name in the message.
            if (value == null)
                throw new OxArgumentNullException("OxAppModuleElement." + cst_P_TypeOf);
            // The type must implement IOxAppModule; any other type is rejected before Create can
            // be called.
            if (!_typeOfOxHttpModule.IsAssignableFrom((Type)value))
                throw new OxAppModuleElementConfigurationException(
                    STRUtils.Format("Invalid Type",
                                    _typeOfOxHttpModule.Name,
                                    ((Type)value).FullName));
        }

        /// <summary>
        /// La méthode d'initialisation de la collection des propriétés.
        /// </summary>
        /// <returns>La collection des propriétés.</returns>
        private static ConfigurationPropertyCollection InitOxHttpModuleElement()
        {
            // Both properties must exist before this runs. Static fields initialise in text order,
            // so moving _properties above them would fill the collection with nulls.
            return new ConfigurationPropertyCollection { _propName, _propTypeOf };
        }

        #endregion

        #region Attribut

        /// <summary>
        /// La propriété de validation de type.
        /// </summary>
        private static ConfigurationValidatorBase _ValdatorType =
            new CallbackValidator(typeof(Type), Validate);

        /// <summary>
        /// La propriété du type de la classe.
        /// </summary>
        private static ConfigurationProperty _propTypeOf =
            new ConfigurationProperty(cst_P_TypeOf, typeof(Type), null,
                                      StdValidatorsAndConvertersUtils.TypeOfConverter,
                                      _ValdatorType,
                                      ConfigurationPropertyOptions.IsRequired |
                                      ConfigurationPropertyOptions.IsKey
                                      );

        /// <summary>
        /// La propriété du nom de la classe.
        /// </summary>
        private static ConfigurationProperty _propName =
            new ConfigurationProperty(cst_P_Name, typeof(string),
                                        string.Empty, ConfigurationPropertyOptions.IsRequired);


        /// <summary>
        /// La liste des propriétés de la classe de configuration.
        /// </summary>
        private static ConfigurationPropertyCollection _properties =
            InitOxHttpModuleElement();

        /// <summary>
        /// Le type attendu d'un module d'application.
        /// </summary>
        private static Type _typeOfOxHttpModule = typeof(IOxAppModule);

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur par défaut de la classe OxAppModuleElement
        /// </summary>
        internal OxAppModuleElement()
        {
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Renvoie les propriétés de la configuration du module.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties
        {
            // The static collection is used in place of one built from the attributes.
            get { return _properties; }
        }
        #endregion
        #region Propriétés de OxAppModuleElement
        /// <summary>
        /// Obtient le nom du module
        /// </summary>
        [StringValidator(MinLength = 1)]
        [ConfigurationProperty(cst_P_Name, IsRequired = true, IsKey = true)]
        public string Name
        {
            get { return (string)base[_propName]; }
            set { base[_propName] = value; }
        }

        /// <summary>
        /// Obtient sinon défini le type de la classe du module
        /// </summary>
        [ConfigurationProperty(cst_P_TypeOf, IsRequired = true)]
        public Type Type
        {
            get { return (Type)base[_propTypeOf]; }
            set
            {
                // The same validation applies to values set in code, not only to values read from
                // the file.
                Validate(value);
                base[_propTypeOf] = value;
            }
        }

        /// <summary>
        /// Créer une instance d'un module
        /// à partir du fichier de configuration.
        /// </summary>
        /// <returns>le module correspondant
        /// à la section de la classe</returns>
        internal IOxAppModule Create()
        {
            // CreateNonPublicInstance allows module types whose constructor is not public; the
            // cast fails if the type was never validated.
            return (IOxAppModule)ClassUtils.CreateNonPublicInstance(this.Type);
        }
        #endregion

    }

    /// <summary>
    /// L'exception de configuration
    /// </summary>
    [Serializable]
    public class OxAppModuleElementConfigurationException : OxTechnicalException
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="OxAppModuleElementConfigurationException"/> class.
        /// </summary>
        public OxAppModuleElementConfigurationException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="OxAppModuleElementConfigurationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        public OxAppModuleElementConfigurationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="OxAppModuleElementConfigurationException"/> class.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner.</param>
        public OxAppModuleElementConfigurationException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="OxAppModuleElementConfigurationException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected OxAppModuleElementConfigurationException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}

/*
 * Configuration section for the I/O environment. It holds two type settings, the default factory
 * type and the default proxy type, and three collections: variables, factory entries and proxy
 * entries. A static constructor builds one shared ConfigurationPropertyCollection, using
 * converters and validators from InternalIOEnvironnementUtils, and the Properties override hands
 * it to the configuration system. Variables is the default collection, so its entries sit directly
 * inside the section element. Factories and Proxies each have their own child element.
 */
using System;
using System.ComponentModel;
using System.Configuration;

namespace IxdeNia.Sys.OxIO.Configuration
{
    public sealed class ITCIOEnvironnementSection : ConfigurationSection
    {
        /// <summary>
        /// Name constant for the section. The other constants are the attribute and element names
        /// used in the definitions below.
        /// </summary>
        public const string cst_Section = "IOEnvironnement";
        public const string cst_DefautTypeOfFactory = "DefautTypeOfFactory";
        public const string cst_DefautTypeOfProxy = "DefautTypeOfProxy";
        public const string cst_Variables = "Variables";
        public const string cst_Factories = "Factories";
        public const string cst_Proxies = "Proxies";

        /// <summary>
        /// A static constructor runs before the first instance is created or any static member is
        /// used, so _Properties is filled before Properties can be read.
        /// </summary>
        static ITCIOEnvironnementSection()
        {
            _Properties = new ConfigurationPropertyCollection();
            // Unlike the proxy setting, the default factory type has a non-null default,
            // InternalIOEnvironnementUtils.TypeOfDefautFactoryDirInfo. TypeOfDefautFactory
            // therefore returns that type when the attribute is absent.
            p_TypeOfDefautFactory = new ConfigurationProperty(cst_DefautTypeOfFactory, typeof(Type), InternalIOEnvironnementUtils.TypeOfDefautFactoryDirInfo, InternalIOEnvironnementUtils.ConverterType, InternalIOEnvironnementUtils.ValidatorTypeOfFactoryDirInfo, ConfigurationPropertyOptions.None);
            // No default here: TypeOfDefautProxy is null unless configured.
            p_TypeOfDefautProxy  = new ConfigurationProperty(cst_DefautTypeOfProxy, typeof(Type), null, InternalIOEnvironnementUtils.ConverterType, InternalIOEnvironnementUtils.ValidatorTypeOfProxyDirInfo, ConfigurationPropertyOptions.None);
            // IsDefaultCollection lets variable entries appear without a wrapping Variables
            // element.
            p_Variables          = new ConfigurationProperty(cst_Variables, typeof(ITCEnvironnementCollection<ITCVarEnvironnement      >), null, ConfigurationPropertyOptions.IsDefaultCollection);
            p_Factories          = new ConfigurationProperty(cst_Factories, typeof(ITCEnvironnementCollection<ITCTypeFactoryVarEnvironnement >), null, ConfigurationPropertyOptions.None);
            p_Proxies            = new ConfigurationProperty(cst_Proxies  , typeof(ITCEnvironnementCollection<ITCTypeProxyVarEnvironnement   >), null, ConfigurationPropertyOptions.None);

            _Properties.Add(p_Variables);
            _Properties.Add(p_Factories);
            _Properties.Add(p_Proxies);
            _Properties.Add(p_TypeOfDefautFactory);
            _Properties.Add(p_TypeOfDefautProxy); 
        }
      

        #region Definitions des proprietes du ConfigurationSection

        private static ConfigurationProperty                   p_TypeOfDefautFactory;
        private static ConfigurationProperty                   p_TypeOfDefautProxy;
        private static ConfigurationProperty                   p_Variables;
        private static ConfigurationProperty                   p_Factories;
        private static ConfigurationProperty                   p_Proxies;
        private static ConfigurationPropertyCollection         _Properties;

        /// <summary>
        /// Returns the static collection, so all instances share one set of definitions.
        /// </summary>
        protected override ConfigurationPropertyCollection Properties                              { get { return _Properties;              } }
        /// <summary>
        /// The getter casts the stored value, which the definition's converter produced from the
        /// type name.
        /// </summary>
        [IxdeNia.Sys.Utils.Classes.Configuration.ITCCallbackValidatorAttribute(CallbackMethodName  = "DoValidatorCallback_TypeOfFactoryDirInfo", MethodeType = typeof(InternalIOEnvironnementUtils))]
        [ConfigurationProperty(cst_DefautTypeOfFactory   , IsRequired = false, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        public Type TypeOfDefautFactory                                                            { get { return (Type)base[p_TypeOfDefautFactory]; }  set { base[p_TypeOfDefautFactory] = value; } }
        [IxdeNia.Sys.Utils.Classes.Configuration.ITCCallbackValidatorAttribute(CallbackMethodName = "DoValidatorCallback_TypeOfProxyDirInfo", MethodeType = typeof(InternalIOEnvironnementUtils))]
        [ConfigurationProperty(cst_DefautTypeOfProxy, IsRequired = false, IsKey = false, DefaultValue = null)]
        [TypeConverter(typeof(IxdeNia.Sys.Config.ITCTypeNameConverter))]
        public Type TypeOfDefautProxy                                                              { get { return (Type)base[p_TypeOfDefautProxy]; }    set { base[p_TypeOfDefautProxy] = value; } }
        /// <summary>
        /// The collection properties have no setter. The configuration system supplies each
        /// instance and fills it from the file.
        /// </summary>
        [ConfigurationProperty(cst_Variables, IsRequired = false, IsKey = false, DefaultValue = null, IsDefaultCollection = true)]
        public ITCEnvironnementCollection<ITCVarEnvironnement >   Variables                        { get { return (ITCEnvironnementCollection<ITCVarEnvironnement >)base[p_Variables]; } }
        [ConfigurationProperty(cst_Factories, IsRequired = false, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public ITCEnvironnementCollection<ITCTypeFactoryVarEnvironnement > Factories               { get { return (ITCEnvironnementCollection<ITCTypeFactoryVarEnvironnement >)base[p_Factories]; } }
        [ConfigurationProperty(cst_Proxies  , IsRequired = false, IsKey = false, DefaultValue = null, IsDefaultCollection = false)]
        public ITCEnvironnementCollection<ITCTypeProxyVarEnvironnement >   Proxies                 { get { return (ITCEnvironnementCollection<ITCTypeProxyVarEnvironnement >)base[p_Proxies]; } }

        #endregion
    }
}

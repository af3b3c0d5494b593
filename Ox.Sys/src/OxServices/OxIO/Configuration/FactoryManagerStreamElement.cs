/*
 * Describes a configuration element with a single required key attribute, TypeOf, whose text
 * StdValidatorsAndConvertersUtils.TypeOfConverter turns into a System.Type. The static initializer
 * builds the property collection once. The TypeOf accessors read and write through the
 * ConfigurationProperty object stored in that collection.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using IxdeNia.Sys.Config;
using IxdeNia.Sys.Config.Helper;

namespace Ox.Sys.OxServices.OxIO.Configuration
{
    public sealed class FactoryManagerStreamElement : ITCConfigurationElement, IFactoryManagerStreamElement
    {
        /// <summary>
        /// FileObjectEnvironment registers this element under this name, so changing it changes the
        /// configuration markup that is expected.
        /// </summary>
        internal const string cst_NameElement = "FactoryManagerStream";
        private const string cst_P_TypeOf = "TypeOf";

        private static ConfigurationProperty p_TypeOf;
        private static ConfigurationPropertyCollection properties = InitClass();

        /// <summary>
        /// Runs once, while the static field properties is initialized. It also assigns p_TypeOf,
        /// which the TypeOf indexer depends on.
        /// </summary>
        private static ConfigurationPropertyCollection InitClass()
        {
            ConfigurationPropertyCollection configurationProperties = new ConfigurationPropertyCollection();

            p_TypeOf = new ConfigurationProperty(cst_P_TypeOf, typeof(Type), null, StdValidatorsAndConvertersUtils.TypeOfConverter, null, ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey);
            configurationProperties.Add(p_TypeOf);

            return configurationProperties;
        }
        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        [TypeConverter(typeof(ITCTypeNameConverter))]
        [ConfigurationProperty(cst_P_TypeOf, DefaultValue = null, Options = ConfigurationPropertyOptions.IsRequired | ConfigurationPropertyOptions.IsKey)]
        public Type TypeOf
        {
            get
            {
                return (Type)this[p_TypeOf];
            }
            set
            {
                this[p_TypeOf] = value;
            }
        }
    }
}

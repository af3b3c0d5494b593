/*
 * Defines a configuration section holding exactly one required child element, named by
 * FactoryManagerStreamElement.cst_NameElement. StreamObjectHelpers fetches the section by
 * Cst_NameSection and instantiates the type in the child's TypeOf, so this section decides which
 * stream factory is used.
 */
using System.Configuration;
using IxdeNia.Sys.Config;

namespace Ox.Sys.OxServices.OxIO.Configuration
{
    public sealed class FileObjectEnvironment : ITCConfigurationSection, IFileObjectEnvironment
    {
        public const string Cst_NameSection = "FileObjectEnvironment";
        private static ConfigurationProperty p_FactoryManagerStreamElement;
        private static ConfigurationPropertyCollection properties = InitClass();

        private static ConfigurationPropertyCollection InitClass()
        {
            ConfigurationPropertyCollection configurationProperties = new ConfigurationPropertyCollection();
            
            // The element type given here decides how the child is parsed; the getter below casts
            // the stored element to its interface.
            p_FactoryManagerStreamElement = new ConfigurationProperty(FactoryManagerStreamElement.cst_NameElement, typeof(FactoryManagerStreamElement), null, ConfigurationPropertyOptions.IsRequired);            
            configurationProperties.Add(p_FactoryManagerStreamElement);
            
            return configurationProperties;
        }

        protected override ConfigurationPropertyCollection Properties
        {
            get { return properties; }
        }

        [ConfigurationProperty(FactoryManagerStreamElement.cst_NameElement, Options = ConfigurationPropertyOptions.IsRequired)]
        public IFactoryManagerStreamElement FactoryManagerStreamInfo
        {
            get
            {
                return (IFactoryManagerStreamElement)base[p_FactoryManagerStreamElement];
            }
            set
            {
                base[p_FactoryManagerStreamElement] = value;
            }
        }
    }
}

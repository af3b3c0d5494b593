using System.Configuration;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Base des élements de configurations pour ITC
    /// </summary>
    public abstract class ITCConfigurationElement : ConfigurationElement
    {
         protected ITCConfigurationElement() : base() { }
     
    }
}

using System.Configuration;

namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Base des section de configuration pour ITC
    /// </summary>
    public abstract class ITCConfigurationSection : ConfigurationSection, IITCConfigurationSection
    {
        protected ITCConfigurationSection() : base() { }

    }
}

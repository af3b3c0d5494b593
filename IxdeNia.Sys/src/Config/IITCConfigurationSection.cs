namespace IxdeNia.Sys.Config
{
    /// <summary>
    /// Marks the configuration sections of ITC.
    /// </summary>
    public interface IITCConfigurationSection
    {
    }
}

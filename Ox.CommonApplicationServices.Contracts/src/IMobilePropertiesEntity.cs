/*
 * Result of MobilePropertiesGetLogoUrl, holding just the mobile logo URL string.
 */
namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Mobile properties
    /// </summary>
    public interface IMobilePropertiesEntity : Ox.Sys.OxServices.Entity.IEntity
    {
        string LogoUrl { get; set; }

    }
}

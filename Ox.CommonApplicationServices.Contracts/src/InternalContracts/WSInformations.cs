namespace Ox.InternalContracts.Resources.WSInformations
{
    /// <summary>
    /// Service group of the catalogue services that declare their group through this enum.
    /// </summary>
    public enum OxApplicationID
    {
        ProductCharacteristicServices = 15,
        ProductAttributesService = 15,
        ProductBundleServices = 15,
        ProductBundleV2Services = 15,
        ProductOptionLayoutService = 15,
        ProductPackagingServices = 15
    }

    /// <summary>
    /// Service refused while the account is busy (one bit a service).
    /// </summary>
    [System.Flags]
    public enum OxRestrictionBusyApplicationFlags
    {
        None = 0,
        ProductCharacteristicServices = 0x0001,
        ProductAttributesService = 0x0002,
        ProductBundleServices = 0x0004,
        ProductBundleV2Services = 0x0008,
        ProductOptionLayoutService = 0x0010,
        ProductPackagingServices = 0x0020
    }

    /// <summary>
    /// Service refused while the account is not ready (one bit a service).
    /// </summary>
    [System.Flags]
    public enum OxRestrictionIsReadyApplicationFlags
    {
        None = 0,
        ProductCharacteristicServices = 0x0100,
        ProductAttributesService = 0x0200,
        ProductBundleServices = 0x0400,
        ProductBundleV2Services = 0x0800,
        ProductOptionLayoutService = 0x1000,
        ProductPackagingServices = 0x2000
    }

    /// <summary>
    /// Rights the identity must hold to call the method.
    /// </summary>
    [System.Flags]
    public enum OxAccessIdentityApplicationFlags
    {
        None = 0,
        ViewCatalogProduct = 0x010000,
        ManageCatalogProducts = 0x020000,
        ManageUser = 0x040000
    }
}

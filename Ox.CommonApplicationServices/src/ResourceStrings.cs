/*
 * String constants, each equal to its own member name, for machine, DataPlug, connection and
 * per-entity count keys. Because they are const, callers compile the values in, so changing one
 * means rebuilding the assemblies that use it.
 */
namespace Ox.CommonApplicationServices
{
    public static class ResourceStrings
    {
        public const string MachineSerialNumber = "MachineSerialNumber";
        public const string DataPlugDataBaseFolder = "DataPlugDataBaseFolder";
        public const string DataPlugVersion = "DataPlugVersion";
        /// <summary>
        /// Same value as DPOnlineResourceStrings.LastDateOfUse, so both classes give the identical
        /// key string.
        /// </summary>
        public const string LastDateOfUse = "LastDateOfUse";
        public const string QuickConnectMode = "QuickConnectMode";
        /// <summary>
        /// The keys from UserCount through SalesRepCount each end in Count.
        /// </summary>
        public const string UserCount = "UserCount";
        public const string ProductCount = "ProductCount";
        public const string ImageCount = "ImageCount";
        public const string DiscountRuleCount = "DiscountRuleCount";
        public const string ProductPackagingCount = "ProductPackagingCount";
        public const string OrderCount = "OrderCount";
        public const string QuotationCount = "QuotationCount";
        public const string OrderProressStateCount = "OrderProressStateCount";
        public const string ShippingAddressCount = "ShippingAddressCount";
        public const string SalesRepCount = "SalesRepCount";
        public const string ConnectorList = "ConnectorList";
    }
}

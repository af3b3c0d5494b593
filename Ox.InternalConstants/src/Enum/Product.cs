/*
 * Product kinds, packaging states, option layouts and order flags. ProductOptionLayoutType carries
 * Min and Max aliases that bound its valid range, and OrderFlagsEnum holds single-bit values plus
 * alternate names.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum ProductType
    {
        Normal = 0,
        Parent = 100,
        WithOptions = 110,
        Bundle = 200
    }

    [System.Serializable]
    public enum ProductPackagingStatus
    {
        None = 0,
        New = 1,
        Used = 2,
        Refurbished = 3
    }

    [System.Serializable]
    public enum ProductOptionLayoutType : short
    {
        DropDownList = 0,
        Min = DropDownList,

        Table = 1,

        ImageMatrix = 2,
        /// <summary>
        /// Max must move if a layout is added after ImageMatrix, or range checks between Min and
        /// Max would reject it.
        /// </summary>
        Max = ImageMatrix
    }

    public enum OrderFlagsEnum : int
    {
        /// <summary>
        /// Each flag is one bit (64 = 2⁶ up to 8192 = 2¹³), so flags combine with OR: Shipped |
        /// Locked = 1280. Each alias shares its value with the original name, so converting the
        /// value to its name may yield either name.
        /// </summary>
        None = 0,
        CreatedViaWS = 64,
        Shipped = 256,
        Locked = 1024,
        ComputedWithAdvancedTaxMode = 2048,
        ChannelPilotSolutions = 8192,
        /// <summary>Other names the order panel gives to the flags.</summary>
        SOAP = CreatedViaWS, OrderShipped = Shipped, AdvancedTaxes = ComputedWithAdvancedTaxMode, ViaChannelPilotSolutions = ChannelPilotSolutions
    }
}

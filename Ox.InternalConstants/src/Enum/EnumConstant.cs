/*
 * Small enums for discounts, documents, email, SMS, shipping formulas and taxes, most marked
 * Serializable with a narrow underlying type. The underlying type limits the range: byte enums
 * hold 0 to 255 and short enums hold −32768 to 32767. Changing a member's number changes what gets
 * written when values are serialized or stored as numbers.
 */
namespace Ox.InternalConstants.Enum
{
    [System.Serializable]
    public enum DiscountRuleComputeMode : byte
    {
        Product = 0,
        ProductFamily = 1,
        Customer = 2,
        Cumulative = 3,
        Successive = 4,
    }

    [System.Serializable]
    public enum DocType : byte
    {
        Order = 0,
        Quotation = 1,
    }

    [System.Serializable]
    public enum EmailImportance : short
    {
        /// <summary>
        /// Here a higher number means more important, while EmailPriority and SmsPriority run the
        /// other way, with the most urgent value lowest.
        /// </summary>
        Low = 10,
        Medium = 20,
        High = 30,
    }

    [System.Serializable]
    public enum EmailMessageFormat : short
    {
        Html = 0,
        Text = 1,
    }

    [System.Serializable]
    public enum EmailPriority : short
    {
        High = 1,
        Normal = 2,
        Low = 3,
    }

    [System.Serializable]
    public enum GridDiscountType : short
    {
        None = 0,
        Quantity = 1,
        Amount = 2,
        NewPrice = 3,
        /// <summary>
        /// The step results are percentages, from 0 to 100.
        /// </summary>
        Percentage = 4,
        NotPassed = 5,
        Threshold = 6,
    }

    [System.Serializable]
    public enum OperationType : byte
    {
        None = 0,
        Add,
        Multiply
    }

    [System.Serializable]
    public enum ProductDiscountType : short
    {
        Percentage = 0,
        NewPrice = 1,
    }

    [System.Serializable]
    public enum ShippingFormulaType : short
    {
        /// <summary>
        /// Each Steps formula is 1000 plus the matching proportional one, for example 110 becomes
        /// 1110 and 130 becomes 1130, and the VAT-included variant is 1123, three above 1120.
        /// </summary>
        RealCosts = 90,
        FixedPrice = 100,
        ProportionnalOnOrderItemNumber = 110,
        ProportionnalOnOrderAmount = 120,
        ProportionnalOnOrderWeightVolume = 130,
        StepsOnOrderNumberItems = 1110,
        StepsOnOrderAmountVATExcluded = 1120,
        StepsOnOrderAmountVATIncluded = 1123,
        StepsOnOrderWeightVolume = 1130,
    }

    public enum SaleIfOutOfStockScenarioFlags
    {
        None = 0,
        Cause1 = 1,
        Cause2 = 2,
        /// <summary>
        /// Cause3 is 3, which equals Cause1 | Cause2 numerically, so a bitwise test for Cause1 or
        /// Cause2 also matches Cause3.
        /// </summary>
        Cause3 = 3,

        Default = None
    }

    [System.Serializable]
    public enum SmsPriority : short
    {
        Extreme = 0,
        High = 1,
        Normal = 2,
        Low = 3,
    }

    [System.Serializable]
    public enum SmsType : short
    {
        MerchantToUser = 0,
        ValnetiaToMerchant = 1,
        Test = 2,
    }

    [System.Serializable]
    public enum TaxClassType : byte
    {
        Product = 1,
        User = 2
    }

    [System.Serializable]
    public enum TaxEngineMode : byte
    {
        Simple = 0,
        Complex = 1
    }

    /// <summary>
    /// Values of an account's TaxEngineVersion (a byte whose numbers follow TaxEngineMode).
    /// </summary>
    public static class TaxEngineVersions
    {
        /// <summary>
        /// V1 is 0, the byte value of TaxEngineMode.Simple.
        /// </summary>
        public const byte V1 = (byte)TaxEngineMode.Simple;
    }

    /// <summary>
    /// Other name of DocType, as the order lists give it.
    /// </summary>
    public enum OrderDocumentTypeEnum : byte
    {
        /// <summary>
        /// Booking has value 0, the same as DocType.Order, so a cast between the two enums maps one
        /// onto the other.
        /// </summary>
        Booking = DocType.Order
    }

    [System.Serializable]
    public enum TaxType : byte
    {
        /// <summary>
        /// Unknown is 255, the largest byte, and sits apart from the 0 to 4 run of real tax types.
        /// </summary>
        Unknown = 255,
        Percentage = 0,
        ProportionalAmount = 1,
        FixedAmount = 2,
        ProductProportionalAmount = 3,
        ProductFixedAmount = 4,
    }
}

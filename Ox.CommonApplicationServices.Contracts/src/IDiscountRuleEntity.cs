/*
 * Complete discount rule built on the rule identity: active flag, coupon, discount type and value,
 * start and end dates, a ten-step grid, and strike-price and stop-processing flags; serialized
 * under the XML root DiscountRule.
 */
using System;
using Ox.Sys.OxServices.Entity;
using Ox.InternalConstants.Enum;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    [XmlRoot("DiscountRule")]
    public partial interface IDiscountRuleEntity : IDiscountRuleIdEntity
    {
        bool? Active { get; set; }

        /// <summary>
        /// Return or set the discountCoupon
        /// </summary>
        string DiscountCoupon { get; set; }

        ProductDiscountType DiscountType { get; set; }

        /// <summary>
        /// Non-nullable, unlike the grid step values, so it always holds a number.
        /// </summary>
        double DiscountValue { get; set; }

        /// <summary>
        /// Nullable, so a rule may carry no end date.
        /// </summary>
        DateTime? EndDate { get; set; }

        GridDiscountType GridDiscountType { get; set; }

        /// <summary>
        /// Grid steps form ten nullable Value and Result pairs, numbered 1 to 10, each of which may
        /// be left unset.
        /// </summary>
        double? GridLowerStep1Result { get; set; }

        double? GridLowerStep1Value { get; set; }

        double? GridLowerStep2Result { get; set; }

        double? GridLowerStep2Value { get; set; }

        double? GridLowerStep3Result { get; set; }

        double? GridLowerStep3Value { get; set; }

        double? GridLowerStep4Result { get; set; }

        double? GridLowerStep4Value { get; set; }

        double? GridLowerStep5Result { get; set; }

        double? GridLowerStep5Value { get; set; }

        double? GridLowerStep6Result { get; set; }

        double? GridLowerStep6Value { get; set; }

        double? GridLowerStep7Result { get; set; }

        double? GridLowerStep7Value { get; set; }

        double? GridLowerStep8Result { get; set; }

        double? GridLowerStep8Value { get; set; }

        double? GridLowerStep9Result { get; set; }

        double? GridLowerStep9Value { get; set; }

        double? GridLowerStep10Value { get; set; }

        double? GridLowerStep10Result { get; set; }

        bool? ShowStrikePrice { get; set; }

        DateTime? StartDate { get; set; }
        
        string OriginalDiscount { get; set; }

        /// <summary>
        /// Nullable like the other flags here, so unset is distinct from false.
        /// </summary>
        bool? StopProcessingDiscount { get; set; }
        
    }
}

namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.InternalConstants.Enum;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Entité regoupant les informations d'une règle de remise.
    /// </summary>
    [Serializable()]
    [XmlRoot("DiscountRule")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(DiscountRuleLinkToProductPriceValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DiscountRuleEntity : DiscountRuleIdEntity, IDiscountRuleEntity
    {
        #region Champs priv

        /// <summary>
        /// Plain fields for the rule; the nullable ones stay null when unset, which is distinct
        /// from false or zero.
        /// </summary>
        private string discountCoupon;
        private DateTime? startDate;
        private DateTime? endDate;
        private double discountValue;
        private ProductDiscountType discountType;
        private bool? showStrikePrice;
        private bool? active;
        private GridDiscountType gridDiscountType;
        private string originalDiscount;
        private bool? stopProcessingDiscount;

        /// <summary>
        /// A struct, so every grid slot always exists, with both members starting as null.
        /// </summary>
        private struct DiscountGrid
        {
            public double? Value { get; set; }
            public double? Result { get; set; }
        }

        /// <summary>
        /// Ten fixed steps. The GridLowerStepNValue and GridLowerStepNResult properties, numbered 1
        /// to 10, map to indexes 0 to 9.
        /// </summary>
        private DiscountGrid[] _gridLowerStep = new DiscountGrid[10];

        #endregion

        #region Properties

        /// <summary>
        /// Left out of the service property list.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public ProductDiscountType DiscountType
        {
            get { return this.discountType; }

            set { this.discountType = value; }
        }

        public double DiscountValue
        {
            get { return this.discountValue; }

            set { this.discountValue = value; }
        }
        
        public string DiscountCoupon
        {
            get { return this.discountCoupon; }

            set { this.discountCoupon = value; }
        }

        /// <summary>
        /// Left out of the service property list, like DiscountType.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public GridDiscountType GridDiscountType
        {
            get { return this.gridDiscountType; }

            set { this.gridDiscountType = value; }
        }

        /// <summary>
        /// Gets or sets a value of the first grid condition step.
        /// </summary>
        public double? GridLowerStep1Value
        {
            // Reads the array slot directly; array elements are variables, so the struct setters
            // further down change the stored slot and not a copy.
            get { return this._gridLowerStep[0].Value; }

            set { this._gridLowerStep[0].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the first grid condition step.
        /// </summary>
        public double? GridLowerStep1Result
        {
            get { return this._gridLowerStep[0].Result; }

            set { this._gridLowerStep[0].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the second grid condition step.
        /// </summary>
        public double? GridLowerStep2Value
        {
            get { return this._gridLowerStep[1].Value; }

            set { this._gridLowerStep[1].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the second grid condition step.
        /// </summary>
        public double? GridLowerStep2Result
        {
            get { return this._gridLowerStep[1].Result; }

            set { this._gridLowerStep[1].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the third grid condition step.
        /// </summary>
        public double? GridLowerStep3Value
        {
            get { return this._gridLowerStep[2].Value; }

            set { this._gridLowerStep[2].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the third grid condition step.
        /// </summary>
        public double? GridLowerStep3Result
        {
            get { return this._gridLowerStep[2].Result; }

            set { this._gridLowerStep[2].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the fourth grid condition step.
        /// </summary>
        public double? GridLowerStep4Value
        {
            get { return this._gridLowerStep[3].Value; }

            set { this._gridLowerStep[3].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the fourth grid condition step.
        /// </summary>
        public double? GridLowerStep4Result
        {
            get { return this._gridLowerStep[3].Result; }

            set { this._gridLowerStep[3].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the fifth grid condition step.
        /// </summary>
        public double? GridLowerStep5Value
        {
            get { return this._gridLowerStep[4].Value; }

            set { this._gridLowerStep[4].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the fifth grid condition step.
        /// </summary>
        public double? GridLowerStep5Result
        {
            get { return this._gridLowerStep[4].Result; }

            set { this._gridLowerStep[4].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the sixth grid condition step.
        /// </summary>
        public double? GridLowerStep6Value
        {
            get { return this._gridLowerStep[5].Value; }

            set { this._gridLowerStep[5].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the sixth grid condition step.
        /// </summary>
        public double? GridLowerStep6Result
        {
            get { return this._gridLowerStep[5].Result; }

            set { this._gridLowerStep[5].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the seventh grid condition step.
        /// </summary>
        public double? GridLowerStep7Value
        {
            get { return this._gridLowerStep[6].Value; }

            set { this._gridLowerStep[6].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the seventh grid condition step.
        /// </summary>
        public double? GridLowerStep7Result
        {
            get { return this._gridLowerStep[6].Result; }

            set { this._gridLowerStep[6].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the eighth grid condition step.
        /// </summary>
        public double? GridLowerStep8Value
        {
            get { return this._gridLowerStep[7].Value; }

            set { this._gridLowerStep[7].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the eighth grid condition step.
        /// </summary>
        public double? GridLowerStep8Result
        {
            get { return this._gridLowerStep[7].Result; }

            set { this._gridLowerStep[7].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the ninth grid condition step.
        /// </summary>
        public double? GridLowerStep9Value
        {
            get { return this._gridLowerStep[8].Value; }

            set { this._gridLowerStep[8].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the ninth grid condition step.
        /// </summary>
        public double? GridLowerStep9Result
        {
            get { return this._gridLowerStep[8].Result; }

            set { this._gridLowerStep[8].Result = value; }
        }

        /// <summary>
        /// Gets or sets a value of the tenth grid condition step.
        /// </summary>
        public double? GridLowerStep10Value
        {
            get { return this._gridLowerStep[9].Value; }

            set { this._gridLowerStep[9].Value = value; }
        }

        /// <summary>
        /// Gets or sets a result of the tenth grid condition step.
        /// </summary>
        public double? GridLowerStep10Result
        {
            get { return this._gridLowerStep[9].Result; }

            set { this._gridLowerStep[9].Result = value; }
        }

        public DateTime? StartDate
        {
            get { return this.startDate; }

            set { this.startDate = value; }
        }

        public DateTime? EndDate
        {
            get { return this.endDate; }

            set { this.endDate = value; }
        }

        public bool? ShowStrikePrice
        {
            get { return this.showStrikePrice; }

            set { this.showStrikePrice = value; }
        }

        public bool? Active
        {
            get { return this.active; }

            set { this.active = value; }
        }

        public bool? StopProcessingDiscount
        {
            get { return this.stopProcessingDiscount; }

            set { this.stopProcessingDiscount = value; }
        }

        public string OriginalDiscount
        {
            get { return this.originalDiscount; }

            set { this.originalDiscount = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the DiscountRuleEntity class.
        /// </summary>
        internal DiscountRuleEntity() : base()
        {
        }
        #endregion

        #region IDiscountRuleEntry Members

        /// <summary>
        /// Set Grid step value and result values together
        /// </summary>
        /// <param name="index">the number of the grid</param>
        /// <param name="value">the value of the grid step</param>
        /// <param name="result">the result of the grid step</param>
        public void SetLowerStep(int index, double? value, double? result)
        {
            // The index is one-based: 1 fills GridLowerStep1 and 10 fills GridLowerStep10. An
            // index of 0 or above 10 throws IndexOutOfRangeException. The whole slot is replaced,
            // so passing null clears that part of the step.
            this._gridLowerStep[index-1] = new DiscountGrid
            {
                Value = value,
                Result = result
            };
        }
        #endregion
    }
}

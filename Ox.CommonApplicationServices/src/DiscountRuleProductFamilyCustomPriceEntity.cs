/*
 * Links a discount rule to a user and a product family name, forming a custom price entry. Each
 * linked entity lives in one field that both the public typed property and the explicit interface
 * property read and write, so the two views always agree. The constructor fills both links with
 * fresh empty entities, so neither is null until a caller assigns null.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    
    /// <summary>
    /// Represent the discountRule linked to a product family and an user
    /// </summary>
    [Serializable()]
    [XmlRoot("DiscountRuleProductFamilyCustomPriceValidator")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(DiscountRuleProductFamilyCustomPriceValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DiscountRuleProductFamilyCustomPriceEntity : BaseEntity, IDiscountRuleProductFamilyCustomPriceEntity
    {
        #region Champs priv

        private DiscountRuleEntity discountRuleEntity;

        private UserIdEntity userIdEntity;

        private string familyName;
        #endregion

        /// <summary>
        /// Gets or set the family name
        /// </summary>
        public string FamilyName
        {
            get { return this.familyName; }
            set { familyName = value; }
        }

        /// <summary>
        /// Gets or sets the UserIdEntity to a DiscountRuleProductFamilyUserEntity.
        /// </summary>
        public UserIdEntity UserIdEntity
        {
            get
            {
                return this.userIdEntity;
            }

            set
            {
                this.userIdEntity = value;
            }
        }

        public DiscountRuleEntity DiscountRuleEntity
        {
            get
            {
                return this.discountRuleEntity;
            }

            set
            {
                this.discountRuleEntity = value;
            }
        }

        /// <summary>
        /// Creating the linked entities here lets callers set their members directly, for example
        /// entity.DiscountRuleEntity.Name, without first assigning a rule or a user.
        /// </summary>
        internal DiscountRuleProductFamilyCustomPriceEntity()
        {
            this.discountRuleEntity = new DiscountRuleEntity();
            this.userIdEntity = new UserIdEntity();
        }

        #region IDiscountRuleProductEntity members
                
        IDiscountRuleEntity IDiscountRuleProductFamilyCustomPriceEntity.DiscountRuleEntity
        {
            get
            {
                return this.discountRuleEntity;
            }

            set
            {
                // The cast throws when given a non-null IDiscountRuleEntity of another class; null
                // passes through and clears the link.
                this.discountRuleEntity = (DiscountRuleEntity)value;
            }
        }

        [XmlElement("User")]
        IUserIdEntity IDiscountRuleProductFamilyCustomPriceEntity.UserIdEntity
        {
            get
            {
                return this.userIdEntity;
            }

            set
            {
                // Same rule as the discount rule setter: a non-null value must be a UserIdEntity
                // or the cast throws.
                this.userIdEntity = (UserIdEntity)value;
            }
        }
        #endregion
    }
}

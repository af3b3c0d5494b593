/*
 * Holds only the name of a discount rule, the identifying part that DiscountRuleEntity extends
 * with its conditions; instances are validated by DiscountRuleIdValidator and take member names
 * from ResourceMemberNameEntity.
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
    /// Entité regoupant les informations de base d'une règle de remise.
    /// </summary>
    [Serializable()]
    [XmlRoot("DiscountRuleID")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(DiscountRuleIdValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class DiscountRuleIdEntity : ValnetiaEntity, IDiscountRuleIdEntity
    {
        #region Champs priv

        private string name;

        #endregion

        #region Properties

        public string Name
        {
            get { return this.name; }

            set { this.name = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// The constructor is internal, so only this assembly can create instances, and Name stays
        /// null until set.
        /// </summary>
        internal DiscountRuleIdEntity() : base()
        {
        }
        #endregion
    }
}

/*
 * Holds one tax entry for an order item, namely an optional rate ID, rate name and rate value,
 * plus the operation the tax relates to, and is serialized to XML under the OrderItemTaxes root.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.InternalConstants.Enum;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("OrderItemTaxes")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderDetailItemTaxesEntity : BaseEntity, IOrderDetailItemTaxesEntity
    {
        #region Code existant
        /// <summary>
        /// taxRate ID
        /// </summary>
        public int? TaxRateID { get; set; }

        /// <summary>
        /// tax Rate name
        /// </summary>
        public string TaxRateName { get; set; }

        /// <summary>
        /// Tax Rate
        /// </summary>
        public double? TaxRate { get; set; }

        /// <summary>
        /// Relative operation
        /// </summary>
        public OperationType RelatedOperation { get; set; }
        #endregion
        #region Constructors
        /// <summary>
        /// Only code in this assembly can create instances; the nullable properties start as null
        /// and RelatedOperation starts at the enum's default (zero) value.
        /// </summary>
        internal OrderDetailItemTaxesEntity()
            : base()
        {
        }
        #endregion
    }
}

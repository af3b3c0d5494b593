/*
 * Adds a nullable Quantity to the bundled-item fields it inherits. Its internal constructor only
 * calls the base constructor.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable, XmlRoot("QuotationDetailBundledItems")]
    [Ox.Sys.OxServices.Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class QuotationDetailBundledItemV2Entity : QuotationDetailBundledItemsBaseEntity, IQuotationDetailBundledItemV2Entity
    {
        public double? Quantity { get; set; }

        internal QuotationDetailBundledItemV2Entity()
            : base()
        {
        }
    }
}

/*
 * Adds a nullable quantity to a bundled item of a quotation line. The value is stored and returned
 * unchanged, so null stays distinct from zero, and the internal constructor keeps creation within
 * this assembly.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    /// <include path='Docs/Entities/QuotationDetailBundledItemEntity.xml' file='QuotationDetailBundledItemEntity/ClassDesc/*'/>
    [Serializable]
    [System.Xml.Serialization.XmlRootAttribute("QuotationDetailBundledItems")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class QuotationDetailBundledItemEntity : QuotationDetailBundledItemsBaseEntity, Contracts.IQuotationDetailBundledItemEntity
	{

		private int? quantity;

		/// <include path='Docs/Entities/QuotationDetailBundledItemEntity.xml' file='QuotationDetailBundledItemEntity/Quantity/*'/>
		public int? Quantity
		{
			get { return quantity; }
			set { quantity = value; }
		}

        internal QuotationDetailBundledItemEntity()
        {
        }
    }
}

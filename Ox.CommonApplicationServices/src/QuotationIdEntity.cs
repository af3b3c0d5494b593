/*
 * Identifies a quotation by the id inherited from its base entity.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using Ox.Sys.OxServices;

	/// <include path='Docs/Entities/QuotationIdEntity.xml' file='QuotationIdEntity/ClassDesc/*'/>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("QuotationId")]
	[System.Xml.Serialization.XmlInclude(typeof(QuotationEntity))]
    [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class QuotationIdEntity : Ox.Sys.OxServices.Entity.ValnetiaEntity, Contracts.IQuotationIdEntity
	{
        internal QuotationIdEntity()
        {
        }

        /// <summary>
        /// OxId is overridden only to attach attributes: it serializes as an OxID element, has
        /// ServicePropertyInfos Order 1, and sets AllowGroup and AllowShowHide to false. The getter
        /// and setter pass straight through to the base.
        /// </summary>
        [System.Xml.Serialization.XmlElement(ElementName="OxID")]
        [ServicePropertyInfos(Order = 1)]
        [global::Ox.Sys.OxServices.Entity.OxMemberDisplayOptions(AllowGroup = false, AllowShowHide = false)]
        public override int? OxId
        {
            get
            {
                return base.OxId;
            }
            set
            {
                base.OxId = value;
            }
        }
    }
}

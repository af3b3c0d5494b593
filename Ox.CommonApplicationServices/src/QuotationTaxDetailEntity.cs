/*
 * Reuses the order tax detail as a quotation tax detail, adding only its own XML root name and
 * contract interface. The internal constructor just calls the base constructor.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <include path='Docs/Entities/QuotationTaxDetailEntity.xml' file='QuotationTaxDetailEntity/ClassDesc/*'/>
	[Serializable, System.Xml.Serialization.XmlRootAttribute("QuotationTaxDetail")]
	public class QuotationTaxDetailEntity : OrderTaxDetailEntity, Contracts.IQuotationTaxDetailEntity
	{

#pragma warning disable 1591
		internal QuotationTaxDetailEntity() : base()
		{
		}
#pragma warning restore 1591


	}

}

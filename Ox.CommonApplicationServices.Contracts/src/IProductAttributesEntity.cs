using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
	/// <summary>
	/// Serialized as a ProductAttributes XML element, though it carries every product identifier it
	/// inherits.
	/// </summary>
	[XmlRoot("ProductAttributes")]
    public interface IProductAttributesEntity : IProductIdEntity
    {
		/// <summary>
		/// In case of VariantsPlus use, this attribute will contain all the attributes for variant 1.
		/// In the other use cases, it will contain all the attributes for the ProductId.
		/// </summary>
		IProductMultipleAttributeEntity MultipleAttribute1 { get; set; }
		/// <summary>
		/// In case of VariantsPlus use, this attribute will contain all the attributes for variant 2.
		/// </summary>
		IProductMultipleAttributeEntity MultipleAttribute2 { get; set; }

		/// <summary>
		/// Free-text attributes kept apart from the multiple-attribute lists.
		/// </summary>
		IProductAttributeTextEntity TextAttribute { get; set; }

    }
}

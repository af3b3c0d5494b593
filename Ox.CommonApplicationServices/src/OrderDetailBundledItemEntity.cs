/*
 * Gives a bundled order-detail item a nullable quantity on top of its base entity. Because the
 * XmlElement is marked IsNullable, a null quantity is written as an element marked nil instead of
 * being left out.
 */
namespace Ox.CommonApplicationServices
{
    using System;

	/// <summary>
	/// Represents the OrderDetailBundledItem structure.	
	/// </summary>
	[Serializable][System.Xml.Serialization.XmlRootAttribute("OrderDetailBundledItem")]
    [global::Ox.Sys.OxServices.Entity.ProviderMemberNameEntityAttribute(typeof(ResourceMemberNameEntity))]
	public class OrderDetailBundledItemEntity : OrderDetailBundledItemBaseEntity, Contracts.IOrderDetailBundledItemEntity
    {
        /// <summary>
        /// Represents the Quantity property.
        /// </summary>
        [System.Xml.Serialization.XmlElement(IsNullable = true)]
        public int? Quantity
        {
            get; set;
        }

        internal OrderDetailBundledItemEntity()
        {
        }
	}
}

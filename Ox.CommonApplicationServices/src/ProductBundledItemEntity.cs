/*
 * Defines two serialisable bundled-item entities that share the XML root ProductBundledItem and
 * differ only in the type of Quantity. Both can be created only inside this assembly.
 */
using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Product bundled item entity
	/// </summary>
	[Serializable]
	[XmlRoot("ProductBundledItem")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class ProductBundledItemV2Entity : ValnetiaEntity, IProductBundledItemV2Entity
	{
		/// <summary>
		/// quantity
		/// </summary>
		private double quantity;
		/// <summary>
		/// Quantity is a double, so the V2 entity can hold fractional quantities such as 1.5.
		/// </summary>
		public double Quantity { get { return this.quantity; } set { this.quantity = value; } }

		internal ProductBundledItemV2Entity()
		{
		}
	}

	/// <summary>
	/// Product bundled item entity
	/// </summary>
	[Serializable]
	[XmlRoot("ProductBundledItem")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
#pragma warning disable 612,618
	public class ProductBundledItemEntity : ValnetiaEntity, IProductBundledItemEntity
	{
		/// <summary>
		/// quantity
		/// </summary>
		private int quantity;
		/// <summary>
		/// This type holds whole-number quantities only, and obsolete-usage warnings are suppressed
		/// around it.
		/// </summary>
		public int Quantity { get { return this.quantity; } set { this.quantity = value; } }

		internal ProductBundledItemEntity()
		{
		}
	}
#pragma warning restore 612,618
}

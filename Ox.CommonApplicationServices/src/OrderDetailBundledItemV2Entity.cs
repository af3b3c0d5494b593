using System;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Define a item of a bundle in order detail entity.
	/// </summary>
	[Serializable]
	[XmlRoot("OrderDetailBundledItem")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class OrderDetailBundledItemV2Entity : OrderDetailBundledItemBaseEntity,
		IOrderDetailBundledItemV2Entity
	{
		/// <summary>
		/// Add for order V11.
		/// </summary>
		private double? quantity;

		/// <summary>
		/// Gets the quantity of the bundled item.
		/// </summary>
		[XmlElement(IsNullable = true)]
		public double? Quantity
		{
			// A null quantity is written to XML as an element marked nil rather than being
			// omitted.
			get { return quantity; }
			set { quantity = value; }
		}

		/// <summary>
		/// Init instance of <see cref="OrderDetailBundledItemV2Entity"/>.
		/// </summary>
		internal OrderDetailBundledItemV2Entity() { }
	}
}

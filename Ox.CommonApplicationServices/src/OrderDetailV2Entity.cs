using System;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
	/// <summary>
	/// Decribes the order detail entity.
	/// </summary>
	[Serializable]
	[XmlRoot("OrderItem")]
	[ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
	public class OrderDetailV2Entity : OrderDetailBaseEntity,
		// Interfaces générées après dévloppement des services.
		IOrderDetailV2Entity
	{
		#region Public properties

		/// <summary>
		/// The item quantity
		/// </summary>
		public double? Quantity { get; set; }

		/// <summary>
		/// Gets or sets the quantity of the packaging.
		/// </summary>
		public double? PackagingQty { get; set; }

		/// <summary>
		/// Add for order V11 services.
		/// </summary>
		private List<OrderDetailBundledItemV2Entity> orderDetailBundleItems;
		/// <summary>
		/// Get the list of the bundle items in the order detail for bundled products.
		/// </summary>
		[XmlArray("BundledItems")]
		[XmlArrayItem("BundledItem")]
		public OrderDetailBundledItemV2Entity[] OrderDetailBundledItems
		{
			// Returns a copy. Items added to the returned array are not kept.
			get { return orderDetailBundleItems.ToArray(); }
			// Existing bundled items are disposed before replacement. A null value makes AddRange
			// throw.
			set { orderDetailBundleItems.ClearAndDispose(); orderDetailBundleItems.AddRange(value); }
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Releases managed and unused ressources.
		/// </summary>
		protected override void ExpliciteDispose()
		{
			// The finally block ensures the base disposal runs even if disposing a bundled item
			// throws.
			try
			{
				if (orderDetailBundleItems != null)
				{
					orderDetailBundleItems.DisposeAll();
				}
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Initializes a new instance of <see cref="OrderDetailV2Entity"/> class.
		/// </summary>
		internal OrderDetailV2Entity()
		{
			// The list is created here so that the getter and setter never see null after
			// construction.
			orderDetailBundleItems = new List<OrderDetailBundledItemV2Entity>();
		}

		#endregion

		#region IOrderDetailV2Entity Members

		/// <summary>
		/// Gets the list of the bundle items in the order detail for bundled products.
		/// </summary>
		IOrderDetailBundledItemV2Entity[] IOrderDetailV2Entity.OrderDetailBundleItems
		{
			// The same snapshot array as OrderDetailBundledItems, exposed through the interface
			// type.
			get { return OrderDetailBundledItems; }
		}

		#endregion
	}
}

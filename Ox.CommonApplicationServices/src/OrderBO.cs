/*
 * Represents an order whose items are OrderItemBO objects, held in a list that the order owns and
 * that the constructor creates. Items come in one at a time through AddOrderItem, or all at once
 * through the array property's setter, which XML deserialization uses for the OrderItemArray
 * element. Disposing the order frees the list before the base disposal runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	using Contracts;
	using IxdeNia.Sys.ITCCollection.ITCGeneric;
	using IxdeNia.Sys.Utils;
    using Sys.OxServices;


	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[XmlRoot("OrderAdd")]
    [ServiceValidator(typeof(OrderBOValidator))]
	public class OrderBO : OrderBOBase, IOrderBO
	{
		#region ExpliciteDispose
		
		protected override void ExpliciteDispose()
		{
			// The try/finally makes base.ExpliciteDispose run even if freeing the list throws.
			try
			{
				ClassUtils.FreeAndNull(ref this.orderItemsBO);
			}
			finally
			{
				base.ExpliciteDispose();
			}
		}

		#endregion
	
		#region member

		private ITCInterfaceList<OrderItemBO, IOrderItemBO> orderItemsBO;

		#endregion

		#region Public properties
		
		[XmlArray(ElementName="OrderItemArray")]
		[XmlArrayItem(ElementName="OrderItem")]
		[IgnoreServicePropertyInfos]
		public OrderItemBO[] OrderItemBOArray
		{
			get
			{
				return this.orderItemsBO.ToArray();
			}
			set
			{
				// Existing items are cleared before the new array is added, so the setter replaces
				// the contents rather than appending to them.
				orderItemsBO.Clear(true);
				orderItemsBO.AddRange(value);
			}
		}

		IOrderItemBO[] IOrderBO.OrderItemBOArray
		{
			get
			{
				return this.orderItemsBO.ToArrayIT();
			}
		}

		#endregion


		#region Constructors

        // ReDeploy Need to be public for Deserialize of SOAP
		public OrderBO()
		{
			this.orderItemsBO = new ITCInterfaceList<OrderItemBO, IOrderItemBO>();
		}

		#endregion
	
		#region Methods

        #region Public methods

		public void AddOrderItem(IOrderItemBO item)
		{
            this.orderItemsBO.Add(item);
		}

        #endregion

        #endregion
	}
}

/*
 * Same order shape as OrderBO, but its owned list holds OrderV2ItemBO lines with fractional
 * quantities, and the type is checked by OrderV2BOValidator. It uses the same "OrderAdd" root and
 * "OrderItemArray"/"OrderItem" element names, so its XML layout matches OrderBO's apart from the
 * quantity values. Items arrive through AddOrderItem or the array setter, and disposal frees the
 * list before the base.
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
    [ServiceValidator(typeof(OrderV2BOValidator))]
	public class OrderV2BO : OrderBOBase, IOrderV2BO
	{
		#region ExpliciteDispose
		
		protected override void ExpliciteDispose()
		{
			// The try/finally makes the base disposal run even if freeing the list throws.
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

		private ITCInterfaceList<OrderV2ItemBO, IOrderV2ItemBO> orderItemsBO;

		#endregion

		#region Public properties
		
		[XmlArray(ElementName="OrderItemArray")]
		[XmlArrayItem(ElementName="OrderItem")]
		[IgnoreServicePropertyInfos]
		public OrderV2ItemBO[] OrderItemBOArray
		{
			get
			{
				return this.orderItemsBO.ToArray();
			}
			set
			{
				// Clearing first makes assignment replace the items instead of appending to them.
				orderItemsBO.Clear(true);
				orderItemsBO.AddRange(value);
			}
		}

		IOrderV2ItemBO[] IOrderV2BO.OrderItemBOArray
		{
			get
			{
				return this.orderItemsBO.ToArrayIT();
			}
		}

		#endregion


		#region Constructors

        // ReDeploy Need to be public for Deserialize of SOAP
		public OrderV2BO()
		{
			this.orderItemsBO = new ITCInterfaceList<OrderV2ItemBO, IOrderV2ItemBO>();
		}

		#endregion
	
		#region Methods

        #region Public methods

		public void AddOrderItem(IOrderV2ItemBO item)
		{
            this.orderItemsBO.Add(item);
		}

        #endregion

        #endregion
	}
}

/*
 * Represents one order line whose only data of its own is a whole-number Quantity, serialized
 * under an "OrderItem" root. The rest comes from OrderItemBOBase, and the internal constructor
 * keeps creation inside this assembly.
 */
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
	using IxdeNia.Sys.Utils;
	using Contracts;
    using Sys.OxServices;
    using Sys.OxServices.Entity;

	[Serializable]
	[XmlRoot("OrderItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderItemBO : OrderItemBOBase, IOrderItemBO
	{
		#region Public properties
		private int quantity;

        public int Quantity
        {
            get
            {
                return quantity;
            }
            set
            {
                quantity = value;
            }
        }
		#endregion

        #region Constructors

		internal OrderItemBO()
		{
			/* Empty */
		}
		#endregion
	}
}

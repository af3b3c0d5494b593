/*
 * Represents one order line like OrderItemBO, but Quantity is a double, so fractional amounts such
 * as 2.5 can be stored. Other item data comes from OrderItemBOBase, and only this assembly can
 * construct it.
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
    public class OrderV2ItemBO : OrderItemBOBase, IOrderV2ItemBO
	{
		#region Public properties
		private double quantity;

        public double Quantity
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

		internal OrderV2ItemBO()
		{
			/* Empty */
		}
		#endregion
	}
}

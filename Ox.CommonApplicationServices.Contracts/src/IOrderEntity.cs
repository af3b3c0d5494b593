using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order Entity Contract
    /// </summary>
    [XmlRoot("Order")]
    public interface IOrderEntity : IOrderBaseEntity
    {
        /// <summary>
        /// Gets or sets the total weight of the order.
        /// </summary>
        /// <value>The total weight.</value>
        Nullable<int> TotalWeight { get; set; }


        /// <summary>
        /// Gets the order details.
        /// </summary>
        /// <value>The order details array.</value>
        IOrderDetailEntity[] OrderDetails { get; }
    }
}

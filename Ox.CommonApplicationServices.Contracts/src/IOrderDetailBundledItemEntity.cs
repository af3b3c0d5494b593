using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// OrderDetailBundledItem
    /// </summary>
    [XmlRoot("OrderDetailBundledItem")]
    public interface IOrderDetailBundledItemEntity : IOrderDetailBundledItemBaseEntity
    {
        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        Nullable<int> Quantity { get; set; }
    }
}

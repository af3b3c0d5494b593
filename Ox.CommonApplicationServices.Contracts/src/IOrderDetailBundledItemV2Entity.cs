using System;
using System.Xml.Serialization;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Detail Bundle of an Order V2
    /// </summary>
    [XmlRoot("OrderDetailBundledItem")]
    public interface IOrderDetailBundledItemV2Entity : IOrderDetailBundledItemBaseEntity
    {
        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        Nullable<double> Quantity { get; set; }
    }
}

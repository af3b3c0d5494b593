using System;
using System.Xml.Serialization;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order detail entity
    /// </summary>
    [XmlRoot("OrderDetail")]
    public interface IOrderDetailEntity : IOrderDetailBaseEntity
    {
        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        Nullable<int> Quantity { get; set; }

        /// <summary>
        /// Gets or sets the packaging qty.
        /// </summary>
        /// <value>The packaging qty.</value>
        Nullable<Int16> PackagingQty { get; set; }


        /// <summary>
        /// Gets the order detail bundle items.
        /// </summary>
        /// <value>The order detail bundle items.</value>
        IOrderDetailBundledItemEntity[] OrderDetailBundleItems { get; }
    }
}

using System;
using System.Xml.Serialization;
using Ox.InternalConstants.Enum;

namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// Order detail entity V2
    /// </summary>
    [XmlRoot("OrderDetail")]
    public interface IOrderDetailV2Entity : IOrderDetailBaseEntity
    {
        /// <summary>
        /// Gets or sets the quantity.
        /// </summary>
        /// <value>The quantity.</value>
        Nullable<double> Quantity { get; set; }

        /// <summary>
        /// Gets or sets the packaging qty.
        /// </summary>
        /// <value>The packaging qty.</value>
        Nullable<double> PackagingQty { get; set; }


        /// <summary>
        /// Gets the order detail bundle items.
        /// </summary>
        /// <value>The order detail bundle items.</value>
        IOrderDetailBundledItemV2Entity[] OrderDetailBundleItems { get; }
    }
}

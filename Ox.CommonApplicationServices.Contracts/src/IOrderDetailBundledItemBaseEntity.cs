using System;
using System.Xml.Serialization;
namespace Ox.CommonApplicationServices.Contracts
{
    /// <summary>
    /// OrderDetailBundledItem
    /// </summary>
    [XmlRoot("OrderDetailBundledItem")]
    public interface IOrderDetailBundledItemBaseEntity : Ox.Sys.OxServices.Entity.IValnetiaEntity
    {
        /// <summary>
        /// Gets or sets the item main image URL.
        /// </summary>
        /// <value>The item main image URL.</value>
        string ItemMainImageUrl { get; set; }

        /// <summary>
        /// Gets or sets the name of the item.
        /// </summary>
        /// <value>The name of the item.</value>
        string ItemName { get; set; }

        /// <summary>
        /// Gets or sets the item ox ID.
        /// </summary>
        /// <value>The item ox ID.</value>
        Nullable<int> ItemOxID { get; set; }

        /// <summary>
        /// Gets or sets the item SKU.
        /// </summary>
        /// <value>The item SKU.</value>
        string ItemSKU { get; set; }

        /// <summary>
        /// Gets or sets the item thumbnail image URL.
        /// </summary>
        /// <value>The item thumbnail image URL.</value>
        string ItemThumbnailImageUrl { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is offered.
        /// </summary>
        /// <value><c>true</c> if offered; otherwise, <c>false</c>.</value>
        Nullable<bool> Offered { get; set; }

        /// <summary>
        /// Gets or sets the option1 name.
        /// </summary>
        /// <value>The option1 name.</value>
        string Option1Name { get; set; }

        /// <summary>
        /// Gets or sets the option1 value.
        /// </summary>
        /// <value>The option1 value.</value>
        string Option1Value { get; set; }

        /// <summary>
        /// Gets or sets the option2 name.
        /// </summary>
        /// <value>The option2 name.</value>
        string Option2Name { get; set; }

        /// <summary>
        /// Gets or sets the option2 value.
        /// </summary>
        /// <value>The option2 value.</value>
        string Option2Value { get; set; }

        /// <summary>
        /// Gets or sets the option3 name.
        /// </summary>
        /// <value>The option3 name.</value>
        string Option3Name { get; set; }

        /// <summary>
        /// Gets or sets the option3 value.
        /// </summary>
        /// <value>The option3 value.</value>
        string Option3Value { get; set; }


        /// <summary>
        /// Gets or sets the catalog gross price
        /// </summary>
        /// <value>The gross price.</value>
        Nullable<double> GrossPrice { get; set; }

    }
}

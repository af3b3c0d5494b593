using System;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Define a item of a bundle in order detail entity.
    /// </summary>
    [Serializable]
    [XmlRoot("OrderDetailBundledItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderDetailBundledItemBaseEntity : ValnetiaEntity,
        IOrderDetailBundledItemBaseEntity
    {
        /// <summary>
        /// Nullable like most members here: null means the value was not supplied. With IsNullable
        /// it serializes as a nil element instead of vanishing.
        /// </summary>
        private int? itemOxID;
        /// <summary>
        /// The item unique ID
        /// </summary>
        /// <remarks>
        /// Identifie de façon unique chaque article de la commande indépendament de sa référence
        /// </remarks>       
        [XmlElement(IsNullable = true)]
        public int? ItemOxID
        {
            get { return itemOxID; }
            set { itemOxID = value; }
        }

        /// <summary>
        /// Reference of the bundled product, which is distinct from ItemOxID because the same
        /// reference can appear on several items.
        /// </summary>
        private string itemSKU;
        /// <summary>
        /// The product reference
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ItemSKU
        {
            get { return itemSKU; }
            set { itemSKU = value; }
        }

        private string itemName;
        /// <summary>
        /// Item name
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ItemName
        {
            get { return itemName; }
            set { itemName = value; }
        }

        /// <summary>
        /// The summary says without taxes, but the remark says tax included before discount. Check
        /// with the producer of the data before relying on either one.
        /// </summary>
        private double? grossPrice;
        /// <summary>
        /// Price of the item (before discount and without taxes)
        /// </summary>
        /// <remarks>
        /// Prix de base articles (TTC avant réduction éventuelle)
        /// </remarks>
        [XmlElement(IsNullable = true)]
        public double? GrossPrice
        {
            get { return grossPrice; }
            set { grossPrice = value; }
        }

        /// <summary>
        /// Without IsNullable, a null URL makes the element absent from the XML rather than nil.
        /// </summary>
        private string itemMainImageUrl;
        /// <summary>
        /// The url to the main image of the product
        /// </summary>
        public string ItemMainImageUrl
        {
            get { return itemMainImageUrl; }
            set { itemMainImageUrl = value; }
        }

        private string itemThumbnailImageUrl;
        /// <summary>
        /// The url to the thumbnail image of the product
        /// </summary>
        public string ItemThumbnailImageUrl
        {
            get { return itemThumbnailImageUrl; }
            set { itemThumbnailImageUrl = value; }
        }

        /// <summary>
        /// Option names and values go in pairs by number. Option1Name describes Option1Value, and
        /// so on up to three.
        /// </summary>
        private string option1Name;
        /// <summary>
        /// Name of the first attribute chose by the customer when he buys the product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option1Name
        {
            get { return option1Name; }
            set { option1Name = value; }
        }

        private string option1Value;
        /// <summary>
        /// Order first attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option1Value
        {
            get { return option1Value; }
            set { option1Value = value; }
        }

        private string option2Name;
        /// <summary>
        /// Name of second attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option2Name
        {
            get { return option2Name; }
            set { option2Name = value; }
        }

        private string option2Value;
        /// <summary>
        /// Order second attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option2Value
        {
            get { return option2Value; }
            set { option2Value = value; }
        }

        private string option3Name;
        /// <summary>
        /// Name of third attribute chose by customer when he buys product
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option3Name
        {
            get { return option3Name; }
            set { option3Name = value; }
        }

        private string option3Value;
        /// <summary>
        /// Order third attribute attribute name and value
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Option3Value
        {
            get { return option3Value; }
            set { option3Value = value; }
        }

        /// <summary>
        /// Null means not stated, which is distinct from false.
        /// </summary>
        private bool? offered;
        /// <summary>
        /// Product is offered by the merchant
        /// </summary>
        [XmlElement(IsNullable = true)]
        public bool? Offered
        {
            get { return offered; }
            set { offered = value; }
        }

        /// <summary>
        /// Init instance of <see cref="OrderDetailBundledItemBaseEntity"/>.
        /// </summary>
        internal OrderDetailBundledItemBaseEntity() { }
    }
}

using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    #region ProductPackagingItemBaseEntity
    /// <summary>
    /// packaging item class definition
    /// </summary>
    [Serializable]
    [XmlRoot("ProductPackagingItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class ProductPackagingItemBaseEntity : BaseEntity, IProductPackagingItemBaseEntity
    {
        /// <summary>
        /// Article Id
        /// </summary>
        public string ItemSKU { get; set; }

        /// <summary>
        /// Product name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Default price of the quantity
        /// </summary>
        public double? Price { get; set; }

        /// <summary>
        /// Item optionnal or not
        /// </summary>
        public bool? Optional { get; set; }
        #region Ox/IT class

        /// <summary>
        /// Internal constructor; the V2 item type adds a quantity and public constructors.
        /// </summary>
        internal ProductPackagingItemBaseEntity() { }
        #endregion
    }
    #endregion
}

using System;
using System.Xml.Serialization;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity.OxCollections.OxGeneric;
using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("UpdateItemStockList")]
    [ServiceValidator(typeof(Ox.CommonApplicationServices.ValidatorClasses.ProductQtyValidator))]
    public class UpdateItemStockListEntity : OxEntityList<UpdateItemStockEntity>, IUpdateItemStockListEntity
    {
        /// <summary>
        /// item list which quantities need to be updated
        /// </summary>
        [XmlIgnore]
        public UpdateItemStockEntity[] ItemStockList
        {
            // Marked XmlIgnore, so this array is not serialized under this name.
            get { return this.GetSetEntitiesArray; }
            set { this.GetSetEntitiesArray = value; }
        }

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateItemStockListEntity"/> class.
        /// </summary>
        public UpdateItemStockListEntity()
            : base()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateItemStockListEntity"/> class.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public UpdateItemStockListEntity(System.Collections.Generic.IEnumerable<UpdateItemStockEntity> collection)
            : base(collection)
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateItemStockListEntity"/> class.
        /// </summary>
        /// <param name="capacity">The capacity.</param>
        public UpdateItemStockListEntity(int capacity)
            : base(capacity)
        { }
        #endregion

        IUpdateItemStockEntity[] IEntityList<IUpdateItemStockEntity>.EntityList
        {
            // Converts between the concrete and interface arrays, so interface callers see the
            // same items as ItemStockList.
            get { return CollectionUtils.ArrayCast<UpdateItemStockEntity, IUpdateItemStockEntity>(this.GetSetEntitiesArray); }
            // Converts an interface array into concrete items. The conversion rules belong to
            // CollectionUtils.ArrayCastSet.
            set { this.GetSetEntitiesArray = CollectionUtils.ArrayCastSet<IUpdateItemStockEntity, UpdateItemStockEntity>(value); }
        }
    }
}

/*
 * Keeps the items of one product packaging in an interface-typed list. It exposes them as a
 * concrete array for XML serialization and as an interface array for the IProductPackagingV2Entity
 * contract. The copy constructor takes the id and price index of another packaging and then its
 * items. Add, Clear, Extract, ToArray, IsEmpty and Count all forward to that one list.
 * ExpliciteDispose releases the list and sets it to null, so none of the item members can be used
 * after disposal.
 */
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Packaging ProductPackagingV2Entity
    /// </summary>
    [Serializable]
    [XmlRoot("ProductPackaging")]
    [ServiceValidatorAttribute(typeof(ProductPackagingV2Validator))]
    public class ProductPackagingV2Entity : ProductPackagingPerPriceEntity, IProductPackagingV2Entity
    {
        /// <summary>
        /// Packaging items
        /// </summary>
        ITCInterfaceList<ProductPackagingItemV2Entity, IProductPackagingItemV2Entity> _ProductPackagingItems;

        /// <summary>
        /// default packaging name
        /// </summary>
        public string DefaultPackagingName { get; set; }

        /// <summary>
        /// This constructor is internal, so outside code builds instances through the public copy
        /// constructor, which chains here first so the list exists before AddRange runs.
        /// </summary>
        internal ProductPackagingV2Entity()
        {
            // initialize with new interface collection
            _ProductPackagingItems = new ITCInterfaceList<ProductPackagingItemV2Entity, IProductPackagingItemV2Entity>();
        }

        /// <summary>
        /// Add range method
        /// </summary>
        /// <param name="items">list of items</param>
        /// <param name="disposeSource">dispose source items and lists</param>
        /// <param name="clone">clone each item</param>
        protected virtual void AddRange(IEnumerable<IProductPackagingItemV2Entity> items, bool disposeSource, bool clone)
        {
            // Only the non-cloning path adds items; with clone true this throws before the list
            // changes.
            if (clone)
                throw new Sys.ModelException.OxNotImplementedException("Clone not implemented");

            _ProductPackagingItems.AddRangeIT(items);
        }

        /// <summary>
        /// Copier
        /// </summary>
        public ProductPackagingV2Entity(IProductPackagingV2Entity entity, bool extract)
            : this()
        {
            OxId = entity.OxId;
            PriceIndex = entity.PriceIndex;

            // With extract true, the source's items are read through ToArray and added here. The
            // source is then cleared with false as its disposeAll flag, which leaves it empty
            // while this entity holds the items.
            if (extract)
            {
                AddRange(entity.ToArray(), false, false);
                entity.Clear(false);
            }
            else
                AddRange(entity.ToArray(), false, true);
        }

        /// <summary>
        /// Dispose method
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // The base dispose sits in finally, so it still runs if disposing the item list
            // throws.
            try
            {
                _ProductPackagingItems.Dispose();

                // Clear lists references
                _ProductPackagingItems = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        /// <summary>
        /// Packaging items definition
        /// </summary>
        [XmlElement("ProductPackagingItem")]
        public virtual ProductPackagingItemV2Entity[] ProductPackagingItems
        {
            // The getter returns an array copy for serializers. The setter passes true to the
            // list's Clear before adding, so assigning replaces all previous contents.
            get { return _ProductPackagingItems.ToArray(); }
            set { _ProductPackagingItems.Clear(true); _ProductPackagingItems.AddRange(value); }
        }

        IProductPackagingItemV2Entity[] IProductPackagingV2Entity.ProductPackagingItems
        {
            get { return _ProductPackagingItems.ToArrayIT(); }
        }
        /// <summary>
        /// Add item
        /// </summary>
        /// <param name="ProductPackagingItemV2Entity">item to add</param>
        public void Add(IProductPackagingItemV2Entity ProductPackagingItemV2Entity)
        {
            _ProductPackagingItems.Add(ProductPackagingItemV2Entity);
        }
        /// <summary>
        /// Clear items
        /// </summary>
        public void Clear()
        {
            // Calls the list's parameterless Clear; Clear(bool) further down lets the caller
            // choose the flag.
            _ProductPackagingItems.Clear();
        }

        /// <summary>
        /// Informs you if the list is empty
        /// </summary>
        public bool IsEmpty { get { return _ProductPackagingItems.IsEmpty; } }


        #region IProductPackagingV2Entity Members

        public ProductPackagingItemV2Entity[] Extract()
        {
            return _ProductPackagingItems.Extract();
        }

        public IProductPackagingItemV2Entity[] ExtractIT()
        {
            return _ProductPackagingItems.ExtractIT();
        }

        public bool Extract(IProductPackagingItemV2Entity item)
        {
            return _ProductPackagingItems.ExtractIT(item);
        }

        public void Clear(bool disposeAll)
        {
            _ProductPackagingItems.Clear(disposeAll);
        }

        public IProductPackagingItemV2Entity[] ToArray()
        {
            return _ProductPackagingItems.ToArrayIT();
        }

        /// <summary>
        /// Returns the entity itself, so callers that lock on SyncRoot lock on this object.
        /// IsSynchronized returning false tells them that the members here take no lock.
        /// </summary>
        public object SyncRoot
        {
            get
            {
                return this;
            }
        }

        public bool IsSynchronized
        {
            get
            {
                return false;
            }
        }

        public int Count
        {
            get
            {
                return _ProductPackagingItems.Count;
            }
        }
        #endregion

    }
}

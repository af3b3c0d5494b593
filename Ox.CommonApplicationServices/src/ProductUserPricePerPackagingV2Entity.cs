/*
 * Holds a packaging price list for one user of a product. It combines the user id inherited from
 * ProductUserIdEntity, an optional discount switch, default packaging values and an
 * interface-typed list of packaging items. The items are exposed as a concrete array for XML
 * serialization and as an interface array for the IProductUserPricePerPackagingV2Entity contract,
 * and every item operation forwards to that one list. The copy constructor copies the entity id,
 * the user's email and the user's id, then takes the source's items. ExpliciteDispose releases the
 * list and sets it to null, so the item members cannot be used afterwards.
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
    [Serializable]
    [XmlRoot("ProductUserPricePerPackaging")]
    [ServiceValidatorAttribute(typeof(ProductUserPricePerPackagingV2Validator))]
    public class ProductUserPricePerPackagingV2Entity : ProductUserIdEntity, IProductUserPricePerPackagingV2Entity
    {
        /// <summary>
        /// Packaging items
        /// </summary>
        ITCInterfaceList<ProductPackagingItemV2Entity, IProductPackagingItemV2Entity> _ProductPackagingItems;

        /// <summary>
        /// disable quantity discount
        /// </summary>
        public bool? DisableDiscount { get; set; }

        public double? DefaultPackagingPrice { get; set; }

        /// <summary>
        /// default packaging name
        /// </summary>
        public string DefaultPackagingName { get; set; }

        /// <summary>
        /// The public copy constructor chains here, so the item list exists before AddRange runs.
        /// </summary>
        internal ProductUserPricePerPackagingV2Entity()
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
            // With clone true this throws before the list changes, so only the non-cloning path
            // adds items.
            if (clone)
                throw new Sys.ModelException.OxNotImplementedException("Clone not implemented");

            _ProductPackagingItems.AddRangeIT(items);
        }

        /// <summary>
        /// Copier
        /// </summary>
        public ProductUserPricePerPackagingV2Entity(IProductUserPricePerPackagingV2Entity entity, bool extract)
            : this()
        {
            // The source's email and id are copied into the UserIdEntity that the base constructor
            // created, so this entity does not share the source's UserId object. Only these two
            // fields of the user id are copied.
            OxId = entity.OxId;
            UserId.Email = entity.UserId.Email;
            UserId.OxId = entity.UserId.OxId;

            // With extract true, the source's items are read through ToArray and added here. The
            // source is then cleared with disposeAll false, which leaves it empty while this
            // entity holds the items.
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
            // The base dispose sits in finally, so it runs even if disposing the item list throws.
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
            // list's Clear before adding, so assigning replaces all contents.
            get { return _ProductPackagingItems.ToArray(); }
            set { _ProductPackagingItems.Clear(true); _ProductPackagingItems.AddRange(value); }
        }

        IProductPackagingItemV2Entity[] IProductUserPricePerPackagingV2Entity.ProductPackagingItems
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
            // Uses the list's parameterless Clear; Clear(bool) further down lets the caller choose
            // the disposeAll flag.
            _ProductPackagingItems.Clear();
        }

        /// <summary>
        /// Informs you if the list is empty
        /// </summary>
        public bool IsEmpty { get { return _ProductPackagingItems.IsEmpty; } }


        #region IProductUserPricePerPackagingV2Entity Members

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
        /// Locking on SyncRoot locks this entity itself; IsSynchronized returning false means the
        /// members here take no lock.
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

/*
 * Groups a product's related entities into three owned lists: up-sell, cross-sell and linked
 * items. The constructor creates all three lists, so the array properties and Add methods work on
 * a new object without null checks. Each list is filled one entity at a time through its Add
 * method, or replaced whole through its array setter, which the XML serializer uses for the
 * UpSellItems, CrossSellItems and LinkedItems elements. Disposal passes every list to DisposeAll
 * after the base disposal.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    using IxdeNia.Sys.Utils;
    using Contracts;
    using Sys.OxServices.Entity;

    [Serializable]
    [XmlRoot("ProductRelatedItems")]
    public class ProductRelatedItemsEntity : ValnetiaEntity, IProductRelatedItemsEntity
    {
        #region Members

        private List<ValnetiaEntity> _UpSell;
        private List<ValnetiaEntity> _CrossSell;
        private List<ValnetiaEntity> _LinkedItems;

        #endregion

      
        #region Constructor

        public ProductRelatedItemsEntity()
        {
            _UpSell = new List<ValnetiaEntity>();
            _CrossSell = new List<ValnetiaEntity>();
            _LinkedItems = new List<ValnetiaEntity>();
        }
        #endregion

        #region Properties

        [XmlArray("UpSellItems")]
        [XmlArrayItem("UpSellItem")]
        public ValnetiaEntity[] UpSell
        {
            // List<T>.ToArray returns a new array on each read, so a caller changing the returned
            // array does not change the list.
            get { return _UpSell.ToArray(); }
            set
            {
                // The current entries go to ClearAndDispose before the new ones are added, so
                // assignment replaces the contents. If value is null, AddRange throws
                // ArgumentNullException after the clear, leaving the list empty.
                CollectionUtils.ClearAndDispose(_UpSell);
                _UpSell.AddRange(value);
            }
        }

        [XmlArray("CrossSellItems")]
        [XmlArrayItem("CrossSellItem")]
        public ValnetiaEntity[] CrossSell
        {
            get { return _CrossSell.ToArray(); }
            set
            {
                CollectionUtils.ClearAndDispose(_CrossSell);
                _CrossSell.AddRange(value);
            }
        }

        [XmlArray("LinkedItems")]
        [XmlArrayItem("LinkedItem")]
        public ValnetiaEntity[] LinkedItems
        {
            get { return _LinkedItems.ToArray(); }
            set
            {
                CollectionUtils.ClearAndDispose(_LinkedItems);
                _LinkedItems.AddRange(value);
            }
        }
        #endregion

        #region Explicite Dispose
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();

            CollectionUtils.DisposeAll(_UpSell);
            CollectionUtils.DisposeAll(_CrossSell);
            CollectionUtils.DisposeAll(_LinkedItems);
        }
        #endregion

        #region Methods


        #region Interface Access

        /// <summary>
        /// The interface properties return the same fresh arrays as the public getters.
        /// </summary>
        IValnetiaEntity[] IProductRelatedItemsEntity.UpSell
        {
            get { return this.UpSell; }
        }

        IValnetiaEntity[] IProductRelatedItemsEntity.CrossSell
        {
            get { return this.CrossSell; }
        }

        IValnetiaEntity[] IProductRelatedItemsEntity.LinkedItems
        {
            get { return this.LinkedItems; }
        }

        #endregion
       

        #region Public Methods

        /// <summary>
        /// Appends without any null or duplicate check, so an entity added twice appears twice in
        /// the list.
        /// </summary>
        public void AddCrossSell(ValnetiaEntity valnetiaEntity)
        {
            _CrossSell.Add(valnetiaEntity);
        }

        public void AddUpSell(ValnetiaEntity valnetiaEntity)
        {
            _UpSell.Add(valnetiaEntity);
        }

        public void AddLinkedItems(ValnetiaEntity valnetiaEntity)
        {
            _LinkedItems.Add(valnetiaEntity);
        }

        #endregion

        #endregion Methods
    }
}

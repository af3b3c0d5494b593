namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Contains an ProductCategoryTreeEntity collection.
    /// </summary>
    [Serializable()]
    [XmlRoot("ProductCategoryTreeCollection")]
    public class ProductCategoryTreeCollectionEntity : BaseEntity, IProductCategoryTreeCollectionEntity
    {
        #region Champs priv

        /// <summary>
        /// List containing the ProductCategoryTreeEntity for the current collection.
        /// </summary>
        private List<ProductCategoryTreeEntity> _ProductCategoryTreeCollection;
        #endregion

        #region constr

        /// <summary>
        /// Initializes a new instance of the ProductCategoryTreeCollectionEntity class.
        /// </summary>
        internal ProductCategoryTreeCollectionEntity()
        {
            // Created in the constructor so the array property and the add method always have a
            // list to work on.
            this._ProductCategoryTreeCollection = new List<ProductCategoryTreeEntity>();
        }

        /// <summary>
        /// The root nodes are cleared and disposed before the base disposal, and each root then
        /// disposes its own subtree.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            this._ProductCategoryTreeCollection.ClearAndDispose();
            base.ExpliciteDispose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the list containing the ProductCategoryTreeEntity for the current collection.
        /// </summary>
        [XmlElement("ProductCategoryTree", Type = typeof(ProductCategoryTreeEntity))]
        public ProductCategoryTreeEntity[] ProductCategoryTreeCollection
        {
            // A copy is returned, so changes to the array do not reach the collection.
            get { return this._ProductCategoryTreeCollection.ToArray(); }

            set
            {
                // Setting a new array disposes every current root first; roots held elsewhere are
                // disposed too, even when they are passed back in the new array.
                this._ProductCategoryTreeCollection.ClearAndDispose();
                // A null array makes AddRange throw after the old roots are already gone.
                this._ProductCategoryTreeCollection.AddRange(value);
            }
        }

        /// <summary>
        /// Gives the contract interface the same copied array.
        /// </summary>
        IProductCategoryTreeEntity[] IProductCategoryTreeCollectionEntity.ProductCategoryTreeList
        {
            get
            {
                return this.ProductCategoryTreeCollection;
            }
        }

        /// <summary>
        /// Adds a ProductCategoryTreeEntity to a collection of ProductCategoryTreeEntity.
        /// </summary>
        public void AddProductCategoryTreeEntity(ProductCategoryTreeEntity productCategoryTreeEntity)
        {
            // Appends without checking for null or duplicates, and the collection then owns the
            // disposal of the entity.
            this._ProductCategoryTreeCollection.Add(productCategoryTreeEntity);
        }

        #endregion
    }
}

namespace Ox.CommonApplicationServices
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Entity;

    /// <summary>
    /// Contient les informations d'un noeud contenu dans l'arbre d'un ProductCategoryTreeEntity.
    /// </summary>
    [Serializable()]
    [XmlRoot("ProductCategoryTree")]
    public class ProductCategoryTreeEntity : ProductCategoryEntity, IProductCategoryTreeEntity
    {
        #region Properties

        /// <summary>
        /// Gets or sets the element collection of the child nodes of the ProductCategoryTree.
        /// </summary>
        private List<ProductCategoryTreeEntity> _ChildCategoryCollection { get; set; }
        #endregion

        /// <summary>
        /// Initializes a new instance of the ProductCategoryTreeEntity class.
        /// </summary>
        internal ProductCategoryTreeEntity()
            : base()
        {
            // The list is created here so the array property and AddToChildCollection never meet a
            // null list.
            this._ChildCategoryCollection = new List<ProductCategoryTreeEntity>();
        }

        /// <summary>
        /// Disposing a node also disposes its whole subtree, since each child disposes its own
        /// children in turn.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();

            CollectionUtils.DisposeAll(this._ChildCategoryCollection);
        }

        #region Properties / Overriding

        /// <summary>
        /// Gets or sets CategoryCollection
        /// </summary>
        [XmlArray("ChildCategoryCollection")]
        [XmlArrayItem("ChildCategory", Type = typeof(ProductCategoryTreeEntity))]
        public ProductCategoryTreeEntity[] ChildCategoryCollection
        {
            // Returns a copy, so changing the returned array never changes the tree; use
            // AddToChildCollection to add a node.
            get { return this._ChildCategoryCollection.ToArray(); }

            set
            {
                // Replacing the children disposes the previous ones first, so any outside
                // reference to an old child points to a disposed object afterwards.
                this._ChildCategoryCollection.ClearAndDispose();
                // AddRange throws on a null array, so the children are already cleared and
                // disposed when that happens.
                this._ChildCategoryCollection.AddRange(value);
            }
        }

        /// <summary>
        /// Exposes the same copied array under the contract interface.
        /// </summary>
        IProductCategoryTreeEntity[] IProductCategoryTreeEntity.ChildCollection
        {
            get
            {
                return this.ChildCategoryCollection;
            }
        }

        /// <summary>
        /// Adds the node without a null or duplicate check, and the tree takes over its disposal.
        /// </summary>
        public void AddToChildCollection(ProductCategoryTreeEntity child)
        {
            this._ChildCategoryCollection.Add(child);
        }

        #endregion
    }
}

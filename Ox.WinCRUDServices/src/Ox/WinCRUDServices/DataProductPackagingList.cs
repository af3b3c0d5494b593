namespace Ox.WinCRUDServices
{
    using global::Ox.CRUDServices;
    using global::Ox.CRUDServices.Contracts;
    using IxdeNia.Sys.ITCCollection.ITCGeneric;
    using Ox.Sys.OxSecurity;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// Represents the collection of <see cref="DataProductPackaging"/> of a product price.
    /// </summary>
    public sealed class DataProductPackagingList : Ox.Sys.OxObject, IAgregatIdentity, IDataProductPackagingList
    {
        /// <summary>
        /// Gets or sets the collection of <see cref="DataProductPackaging"/>.
        /// </summary>
        public ITCInterfaceList<DataProductPackaging, IDataProductPackaging> productsPackagingsList;

        /// <summary>
        /// Gets or sets the identifier of the associated product.
        /// </summary>
        public int dataProductId;

        /// <summary>
        /// Gets or sets the identifier of the associated product price.
        /// </summary>
        public int dataProductPriceId;

        /// <summary>
        /// Gets or sets the identifier of the associated user.
        /// </summary>
        public int? dataUserId;

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        public DateTime created;

        /// <summary>
        /// Gets or sets the modification date.
        /// </summary>
        public DateTime modified;

        /// <summary>
        /// Gets or sets the upload date.
        /// </summary>
        public DateTime? upload;

        /// <summary>
        /// Gets or sets whether the discount is disabled.
        /// </summary>
        public bool? DisableDiscount { get; set; }

        /// <summary>
        /// Price of the current packaging list when its identifier is null.
        /// When the identifier is not empty, the price is defined by the <see cref="DataProductPackaging"/> class.
        /// </summary>
        public double? DefaultPackagingPrice { get; set; }

        /// <summary>
        /// Gets or sets the default name of the packaging.
        /// </summary>
        public string DefaultPackagingName { get; set; }

        /// <summary>
        /// Gets or sets the ValnetiaId.
        /// </summary>
        public int valnetiaID;

        /// <summary>
        /// Defines if the packaging list need to be deleted.
        /// </summary>
        public bool? toDelete;

        /// <summary>
        /// Executes specific dispose code.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                // Throws if productsPackagingsList is null, which neither constructor allows, as
                // both assign it.
                productsPackagingsList.Dispose();
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Rempli le contenu de la liste
        /// </summary>
        /// <param name="dataProductId"></param>
        /// <param name="productPriceIndexId"></param>
        /// <param name="userId"></param>
        /// <param name="productsPackagingsList"></param>
        public DataProductPackagingList(int dataProductId, int productPriceIndexId, int? userId, IDataProductPackaging[] productsPackagingsList)
        {
            // Created, Modified, Uploaded and ValnetiaId are not set here; they keep their
            // defaults until their setters copy them to the packagings.
            this.dataProductId = dataProductId;
            this.dataUserId = userId;
            this.dataProductPriceId = productPriceIndexId;
            // The given array is wrapped in a new ITCInterfaceList; later calls to Add go into
            // that list, not into the caller's array.
            this.productsPackagingsList = new ITCInterfaceList<DataProductPackaging, IDataProductPackaging>(productsPackagingsList);
        }

        /// <summary>
        /// Constructor for the empty packaging list
        /// </summary>
        /// <param name="dataProductId"></param>
        /// <param name="productPriceIndexId"></param>
        /// <param name="userId"></param>
        /// <param name="toDelete"></param>
        /// <param name="disableDiscount"></param>
        /// <param name="defaultPackagingPrice"></param>
        /// <param name="defautPackagingName"></param>
        public DataProductPackagingList(int dataProductId, int productPriceIndexId, int? userId, bool? toDelete, bool? disableDiscount, double? defaultPackagingPrice, String defautPackagingName)
        {
            // Builds a list with no packagings, so the default price and name set here stand for
            // the packaging.
            this.dataProductId = dataProductId;
            this.dataProductPriceId = productPriceIndexId;
            this.dataUserId = userId;
            this.toDelete = toDelete;
            this.DisableDiscount = disableDiscount;
            this.DefaultPackagingPrice = defaultPackagingPrice;
            this.DefaultPackagingName = defautPackagingName;
            // An empty list is still created so the ForEach calls in the setters and Dispose do
            // not fail on null.
            this.productsPackagingsList = new ITCInterfaceList<DataProductPackaging, IDataProductPackaging>();
        }

        /// <summary>
        /// Gets the <see cref="IWSIdentity"/> from the first 
        /// <see cref="DataProductPackaging"/>.
        /// </summary>
        public IWSIdentity Identity
        {
            // Throws when the list is empty, as after the second constructor, since there is no
            // first packaging to read the identity from.
            get { return productsPackagingsList[0].Identity; }
        }

        /// <summary>
        /// Gets the packagings of the list.
        /// </summary>
        public IDataProductPackaging[] ProductsPackagings
        {
            get
            {
                // Returns a new array, so changing the array does not add to or remove from the
                // list.
                return productsPackagingsList.ToArrayIT();
            }
        }

        #region Accesseurs / Mutateurs

        /// <summary>
        /// Gets or sets the identifier of the associated product.
        /// </summary>
        public int ProductId
        {
            get { return this.dataProductId; }
            set { this.dataProductId = value; }
        }

        /// <summary>
        /// Gets or sets the identifier of the associated product price.
        /// </summary>
        public int ProductPriceIndexId
        {
            get { return dataProductPriceId; }
            set { this.dataProductPriceId = value; }
        }

        /// <summary>
        /// Gets or sets the identifier of the associated user.
        /// </summary>
        public int? UserId
        {
            get { return this.dataUserId; }
            set { this.dataUserId = value; }
        }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        public DateTime Created
        {
            get
            {
                return this.created;
            }
            set
            {
                // Only the packagings in the list at this moment get the value; a packaging added
                // later keeps its own Created.
                this.created = value;
                productsPackagingsList.ForEach(delegate (DataProductPackaging dataProductPackaging)
                {
                    dataProductPackaging.Created = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the modification date.
        /// </summary>
        public DateTime Modified
        {
            get
            {
                return this.modified;
            }
            set
            {
                // Same rule as Created: the value is copied to the current packagings only.
                this.modified = value;
                productsPackagingsList.ForEach(delegate (DataProductPackaging dataProductPackaging)
                {
                    dataProductPackaging.Modified = value;
                });
            }
        }

        /// <summary>
        /// Gets or sets the upload date.
        /// </summary>
        public DateTime? Uploaded
        {
            get
            {
                return this.upload;
            }
            set
            {
                // A null value is copied through as well, clearing Uploaded on every current
                // packaging.
                this.upload = value;
                productsPackagingsList.ForEach(delegate (DataProductPackaging dataProductPackaging)
                {
                    dataProductPackaging.Uploaded = value;
                });
            }
        }


        /// <summary>
        /// returns the index of the account.
        /// Not used.
        /// </summary>
        public int AccountsId { get; set; }

        /// <summary>
        /// Gets or sets the ValnetiaId.
        /// </summary>
        public int ValnetiaId
        {
            get
            {
                return this.valnetiaID;
            }
            set
            {
                // Keeps the list and its packagings on the same ValnetiaId at the time of setting;
                // items added afterwards are not updated.
                this.valnetiaID = value;
                productsPackagingsList.ForEach(delegate (DataProductPackaging dataProductPackaging)
                {
                    dataProductPackaging.ValnetiaId = value;
                });
            }
        }

        /// <summary>
        /// Defines if the packaging list need to be deleted.
        /// </summary>
        public bool? ToDelete
        {
            get { return toDelete; }
            // The nullable value is passed to each packaging as is, null included.
            set { toDelete = value;
                productsPackagingsList.ForEach(delegate (DataProductPackaging dataProductPackaging)
                {
                    dataProductPackaging.ToDelete = value;

                });
            }
        }


        #endregion

        #region Methods
        public IEnumerator GetEnumerator()
        {
            // Enumerates the underlying list, so changing the list during a foreach loop goes
            // through that list's own rules.
            return this.productsPackagingsList.GetEnumerator();
        }

        /// <summary>
        /// Adds a new <see cref="DataProductPackaging"/> in the current <see cref="productsPackagingsList"/>
        /// </summary>
        /// <param name="dataProductPackaging"></param>
        public void Add(IDataProductPackaging dataProductPackaging)
        {
            // The item is handed to the list as given; none of the shared dates, ValnetiaId or
            // ToDelete values are copied onto it.
            this.productsPackagingsList.Add(dataProductPackaging);
        }
        #endregion
    }
}

/*
 * Presents one product together with its price tiers as IDataProductPricesList. The product's
 * identity and record fields are forwarded to the wrapped IDataIdentifProduct, while the prices
 * live in an internal list built at construction. Removal is refused, the list can be enumerated,
 * and disposal releases the list and drops the product reference.
 */
using System;
using System.Collections.Generic;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using IxdeNia.Sys.ITCData.Data.CIL;
using Ox.Sys;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.ModelException;

namespace Ox.WinCRUDServices
{
    sealed class DataProductPricesList : OxObject, IDataProductPricesList
    {
        private ITCInterfaceList<DataProductPrices, IDataProductPrices> prices;
        private IDataIdentifProduct dataProduct;

        /// <summary>
        /// The base dispose sits in finally, so it still runs if disposing the price list throws.
        /// Afterwards every forwarding property throws NullReferenceException, because dataProduct
        /// is null.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                ((IxdeNia.Sys.ITCObject)this.prices).Dispose();
                this.dataProduct = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #region IDataProductPricesList Membres
        /// <summary>
        /// Neither argument is checked here, so a null product only surfaces when a forwarding
        /// member is first used.
        /// </summary>
        internal DataProductPricesList(IDataIdentifProduct dataProduct, IDataProductPrices[] prices)
        {
            this.dataProduct = dataProduct;
            this.prices = new ITCInterfaceList<DataProductPrices, IDataProductPrices>(prices);
        }

        public IWSIdentity Identity
        {
            // The wrapped product must also implement IAgregatIdentity; otherwise this cast throws
            // InvalidCastException.
            get { return ((IAgregatIdentity)this.dataProduct).Identity; }
        }

        public IDataProductPrices[] Prices
        {
            get { return this.prices.ToArrayIT(); }
        }
        #region V11 Remove

        /// <summary>
        /// Both overloads always throw OxReadOnlyPropertyException, so prices cannot be removed
        /// through this object.
        /// </summary>
        public void RemovePrice(IDataProductPrices price) { throw new OxReadOnlyPropertyException("RemovePrice"); }
        public void RemovePrice(int id) { throw new OxReadOnlyPropertyException("RemovePrice"); }

        #endregion
        #endregion

        #region IDataIdentifProduct Membres

        public string ItemSKU
        {
            get
            {
                // ItemSKU, the dates, AccountsId, ValnetiaId and Id all read and write the wrapped
                // product directly. A set here therefore changes that product object for any other
                // code holding it.
                return this.dataProduct.ItemSKU;
            }
            set
            {
                this.dataProduct.ItemSKU = value;
            }
        }

        #endregion

        #region IInfosData Membres

        public DateTime Created
        {
            get
            {
                return this.dataProduct.Created;
            }
            set
            {
                this.dataProduct.Created = value;
            }
        }

        public DateTime Modified
        {
            get
            {
                return this.dataProduct.Modified;
            }
            set
            {
                this.dataProduct.Modified = value;
            }
        }

        public DateTime? Uploaded
        {
            get
            {
                return this.dataProduct.Uploaded;
            }
            set
            {
                this.dataProduct.Uploaded = value;
            }
        }

        #endregion

        #region IValnetiaData Membres

        public int AccountsId
        {
            get
            {
                return this.dataProduct.AccountsId;
            }
            set
            {
                this.dataProduct.AccountsId = value;
            }
        }

        #endregion

        #region IData Membres

        public int ValnetiaId
        {
            get
            {
                return this.dataProduct.ValnetiaId;
            }
            set
            {
                this.dataProduct.ValnetiaId = value;
            }
        }

        public int Id
        {
            get
            {
                return this.dataProduct.Id;
            }
            set
            {
                this.dataProduct.Id = value;
            }
        }

        #endregion

        #region IEnumerable Membres

        public System.Collections.IEnumerator GetEnumerator()
        {
            // Enumerates through the list's ITCList<DataProductPrices> view; the non-generic
            // enumerator yields each item typed as object.
            return ((ITCList<DataProductPrices>)this.prices).GetEnumerator();
        }

        #endregion
    }
}

/*
 * Holds the list of sales representative entities and serializes it as a SalesRepsID array of
 * SalesRepID elements. When the array is replaced, the current entries go to
 * CollectionUtils.ClearAndDispose; on disposal they go to CollectionUtils.DisposeAll. The
 * interface view returns the same kind of array as SalesRepListID.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// <para>Entity of Sales rep list management</para>
    /// <para>Entity de gestion de liste des représentants de vente</para>
    /// </summary>
    [Serializable]
    [ServiceValidator(typeof(SalesRepListValidator))]
    [XmlRoot("SalesRepList")]
    public class SalesRepListEntity : BaseEntity, ISalesRepListEntity
    {
        private List<SalesRepIdEntity> salesRepList;

        #region Contructeurs
        internal SalesRepListEntity()
        {
            this.salesRepList = new List<SalesRepIdEntity>();
        }
        #endregion

        #region ISalesRepListEntity Members
        [XmlArray("SalesRepsID")]
        [XmlArrayItem("SalesRepID")]
        public SalesRepIdEntity[] SalesRepListID 
        { 
            // ToArray builds a new array on each call, so changing the returned array does not
            // change the list.
            get 
            {
                return this.salesRepList.ToArray();
            }
            // The current entries go through ClearAndDispose before the new ones are added. A null
            // value makes AddRange throw an ArgumentNullException.
            set
            {
                CollectionUtils.ClearAndDispose(this.salesRepList);
                this.salesRepList.AddRange(value);                
            }
        }
        #endregion
        #region BaseObject Members
        /// <summary>
        /// Libération des ressources spécifiques de l'objet
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            // Entries are passed to DisposeAll only after the base class has done its own cleanup.
            CollectionUtils.DisposeAll(this.salesRepList);
        }
        #endregion
        #region ISalesRepListEntity Members
        ISalesRepIdEntity[] ISalesRepListEntity.SalesRepList
        {
            get { return this.SalesRepListID; }
        }
        #endregion
    }
}

/*
 * Holds the catalog access types of one team as a list of entities that it owns. The list is
 * filled one item at a time or replaced all at once through the array property, and disposing this
 * entity disposes the items it holds.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using System;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
    
    /// <summary>
    /// Liste des droits d'une equipe
    /// </summary>
    [Serializable]
    [XmlRoot(XMLRootName.CatalogAccessTypes)]
    public class CatalogAccessTypeListEntity : ValnetiaEntity, ICatalogAccessTypeListEntity
    {
        private List<CatalogAccessTypeEntity> _CatalogAccessTypeList;

        internal CatalogAccessTypeListEntity()
            : base()
        {
            this._CatalogAccessTypeList = new List<CatalogAccessTypeEntity>();
        }

        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            CollectionUtils.DisposeAll(this._CatalogAccessTypeList);
        }

        /// <summary>
        /// Appends without any check for duplicates.
        /// </summary>
        public void AddToAccessTypeList(CatalogAccessTypeEntity catalogaccessTypeEntity)
        {
            this._CatalogAccessTypeList.Add(catalogaccessTypeEntity);
        }

        [XmlElement(XMLElementName.CatalogAccessType)]
        public CatalogAccessTypeEntity[] CatalogAccessTypeList
        {
            get { return this._CatalogAccessTypeList.ToArray(); }
            // A null value leaves the list as it is. Any other array first disposes every current
            // item, including items that appear again in value, and then adds its items.
            set { if (value != null) { CollectionUtils.ClearAndDispose(this._CatalogAccessTypeList); this._CatalogAccessTypeList.AddRange(value); } }
        }

        ICatalogAccessTypeEntity[] ICatalogAccessTypeListEntity.CatalogAccessTypeList
        {
            get { return this.CatalogAccessTypeList; }
        }
    }   
}

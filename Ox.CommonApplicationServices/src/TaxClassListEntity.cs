/*
 * Holds a list of tax classes that it owns. The getter hands out array copies, the setter replaces
 * the whole content, and disposal clears and disposes every held tax class before the base entity
 * is disposed.
 */
using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices.Entity;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ox.CommonApplicationServices
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaxClassList)]
    public class TaxClassListEntity : ValnetiaEntity, ITaxClassListEntity
    {
        private List<TaxClassEntity> _TaxClassList;

        internal TaxClassListEntity()
            : base()
        {
            this._TaxClassList = new List<TaxClassEntity>();
        }

        protected override void ExpliciteDispose()
        {
            CollectionUtils.ClearAndDispose(this._TaxClassList);

            base.ExpliciteDispose();
        }

        [XmlArray(XMLArrayName.TaxClasseArray)]
        [XmlArrayItem(XMLArrayItemName.TaxClass, Type = typeof(TaxClassEntity))]
        public TaxClassEntity[] TaxClassList
        {
            // The copy shares its item objects with the list, but reordering or replacing slots in
            // the copy leaves the list unchanged.
            get { return this._TaxClassList.ToArray(); }
            set
            {
                // All current items are disposed before value is added, including any items that
                // value contains again.
                CollectionUtils.ClearAndDispose(this._TaxClassList);
                this._TaxClassList.AddRange(value);
            }
        }

        /// <summary>
        /// Returns the same class-typed array, so storing a different ITaxClassEntity
        /// implementation in it throws ArrayTypeMismatchException.
        /// </summary>
        ITaxClassEntity[] ITaxClassListEntity.TaxClassList
        {
            get { return this.TaxClassList; }
        }
    }
}

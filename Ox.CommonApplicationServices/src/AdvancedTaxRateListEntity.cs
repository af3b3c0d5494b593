using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices.Entity;
using System.Collections.Generic;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;
using System.ComponentModel;


namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// XML root for a list of advanced tax rates. The getter hands out a copy, so callers change
    /// the contents only through the setter.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.AdvancedTaxRateList)]
    public class AdvancedTaxRateListEntity : ValnetiaEntity, IAdvancedTaxRateListEntity
    {
        private List<AdvancedTaxRateEntity> _TaxRateList;

        internal AdvancedTaxRateListEntity()
            : base()
        {
            this._TaxRateList = new List<AdvancedTaxRateEntity>();
        }

        /// <summary>
        /// The items are disposed before the base entity is torn down, so the list never holds
        /// disposed entities once the base is gone.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            CollectionUtils.ClearAndDispose(this._TaxRateList);

            base.ExpliciteDispose();
        }

        [XmlArray("TaxRateArray")]
        [XmlArrayItem("TaxRate", Type = typeof(AdvancedTaxRateEntity))]
        public AdvancedTaxRateEntity[] TaxRateList
        {
            // ToArray returns a snapshot. Changing the returned array does not touch the stored
            // list.
            get { return this._TaxRateList.ToArray(); }
            // Replacing the list disposes the old rates that are not passed in again. Rates passed in here are owned by
            // this entity from then on. A null value throws in AddRange after the old items are
            // already cleared.
            set
            {
                List<AdvancedTaxRateEntity> removed = new List<AdvancedTaxRateEntity>(this._TaxRateList);
                this._TaxRateList.Clear();
                this._TaxRateList.AddRange(value);
                removed.RemoveAll(r => this._TaxRateList.Exists(n => ReferenceEquals(n, r)));
                CollectionUtils.ClearAndDispose(removed);
            }
        }

        IAdvancedTaxRateEntity[] IAdvancedTaxRateListEntity.TaxRateList
        {
            get { return this.TaxRateList; }
        }
    }
}

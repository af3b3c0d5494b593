/*
 * Describes a tax rule: a name, a priority, and three lists of identifiers for the user tax
 * classes, product tax classes and tax rates the rule links. Each list is filled either all at
 * once through its array property, which clears the list first, or one entry at a time through an
 * Add method that skips OxIds already present. The three lists are created in the constructor and
 * released together on disposal.
 */
using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using System.Linq;
using IxdeNia.Sys.Utils;
using System.ComponentModel;

namespace Ox.CommonApplicationServices
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Serializable]
    [XmlRoot(XMLRootName.TaxRule)]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidator(typeof(TaxRuleValidator))]
    public class TaxRuleEntity : ValnetiaEntity, ITaxRuleEntity
    {
        /// <summary>
        /// The constructor creates all three lists, so the properties and Add methods use them
        /// without null checks.
        /// </summary>
        private ITCInterfaceList<TaxClassOxIdEntity, ITaxClassOxIdEntity> _UserTaxClasses;
        private ITCInterfaceList<TaxClassOxIdEntity, ITaxClassOxIdEntity> _ProductTaxClasses;
        private ITCInterfaceList<TaxRateOxIdEntity, ITaxRateOxIdEntity> _TaxRates;

        public string Name { get; set; }
        public short Priority { get; set; }

        protected override void ExpliciteDispose()
        {
            // The finally block makes base disposal run even if releasing one of the lists throws.
            // The fields are passed by ref so the helper can write to them.
            try
            {
                ClassUtils.FreeAndNull(ref this._UserTaxClasses);
                ClassUtils.FreeAndNull(ref this._ProductTaxClasses);
                ClassUtils.FreeAndNull(ref this._TaxRates);
            }
            finally { base.ExpliciteDispose(); }
        }

        internal TaxRuleEntity()
            : base()
        {
            this._UserTaxClasses = new ITCInterfaceList<TaxClassOxIdEntity, ITaxClassOxIdEntity>();
            this._ProductTaxClasses = new ITCInterfaceList<TaxClassOxIdEntity, ITaxClassOxIdEntity>();
            this._TaxRates = new ITCInterfaceList<TaxRateOxIdEntity, ITaxRateOxIdEntity>();
        }

        [XmlArray(XMLArrayName.UserTaxClassArray)]
        [XmlArrayItem(XMLArrayItemName.UserTaxClassOxID)]
        public TaxClassOxIdEntity[] UserTaxClasses
        {
            // Returns a copy of the list. The XML serializer reads and writes the list through
            // this property.
            get { return this._UserTaxClasses.ToArray(); }
            set
            {
                this._UserTaxClasses.Clear(true);
                this._UserTaxClasses.AddRange(value);
            }
        }

        ITaxClassOxIdEntity[] ITaxRuleEntity.UserTaxClasses
        {
            get { return this._UserTaxClasses.ToArrayIT(); }
        }

        public void AddUserTaxClassOxId(ITaxClassOxIdEntity taxClassOxIdEntity)
        {
            // Scans a fresh array copy and compares OxId with ==. For example, with OxIds 3 and 7
            // already stored, adding OxId 7 returns with no change, while adding OxId 9 appends
            // it. The cost of the scan grows with the size of the list.
            foreach (TaxClassOxIdEntity taxOxIdClass in this.UserTaxClasses) if (taxOxIdClass.OxId == taxClassOxIdEntity.OxId) return;
            this._UserTaxClasses.Add(taxClassOxIdEntity);
        }

        [XmlArray(XMLArrayName.ProductTaxClassArray)]
        [XmlArrayItem(XMLArrayItemName.ProductTaxClassOxID)]
        public TaxClassOxIdEntity[] ProductTaxClasses
        {
            get { return this._ProductTaxClasses.ToArray(); }
            set
            {
                this._ProductTaxClasses.Clear(true);
                this._ProductTaxClasses.AddRange(value);
            }
        }

        ITaxClassOxIdEntity[] ITaxRuleEntity.ProductTaxClasses
        {
            get { return _ProductTaxClasses.ToArrayIT(); }
        }

        public void AddProductTaxClassOxId(ITaxClassOxIdEntity taxClassOxIdEntity)
        {
            // Uses the same duplicate rule, applied only to the product list, so one OxId may
            // appear both here and among the user tax classes.
            foreach (TaxClassOxIdEntity taxOxIdClass in this.ProductTaxClasses) if (taxOxIdClass.OxId == taxClassOxIdEntity.OxId) return;
            this._ProductTaxClasses.Add(taxClassOxIdEntity);
        }

        [XmlArray(XMLArrayName.TaxRateArray)]
        [XmlArrayItem(XMLArrayItemName.TaxRateOxID)]
        public TaxRateOxIdEntity[] TaxRates
        {
            get { return this._TaxRates.ToArray(); }
            set
            {
                this._TaxRates.Clear(true);
                this._TaxRates.AddRange(value);
            }
        }

        ITaxRateOxIdEntity[] ITaxRuleEntity.TaxRates
        {
            get { return this._TaxRates.ToArrayIT(); }
        }

        public void AddTaxRateOxId(ITaxRateOxIdEntity taxRateId)
        {
            // Tax rates are deduplicated by OxId in the same way. An identifier that is already in
            // the list is ignored; it does not replace the stored entry.
            foreach (TaxRateOxIdEntity taxRateOxId in this.TaxRates) if (taxRateOxId.OxId == taxRateId.OxId) return;
            this._TaxRates.Add(taxRateId);
        }
    }
}

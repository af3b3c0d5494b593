/*
 * Wraps a list of tax rules for XML as a TaxRuleList root holding a TaxRuleArray of TaxRule
 * elements. The list is private. Reads return a new array. Writes and disposal both pass the
 * current rules through ClearAndDispose, and a write then adds the new rules.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("TaxRuleList")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TaxRuleListEntity : ValnetiaEntity, ITaxRuleListEntity
    {
        #region Constructor

        internal TaxRuleListEntity()
        {
            _TaxRuleList = new List<TaxRuleEntity>();
        }
        #endregion

        protected override void ExpliciteDispose()
        {
            // This call is not wrapped in try/finally. If it throws, base.ExpliciteDispose is not
            // reached.
            _TaxRuleList.ClearAndDispose();
            base.ExpliciteDispose();
        }

        #region Properties

        List<TaxRuleEntity> _TaxRuleList;
        [XmlArray("TaxRuleArray")]
        [XmlArrayItem("TaxRule", Type = typeof(TaxRuleEntity))]
        public TaxRuleEntity[] TaxRuleList
        {
            get { return _TaxRuleList.ToArray(); }
            set
            {
                // The old rules are removed before AddRange, so a null value throws only after the
                // list has been emptied.
                _TaxRuleList.ClearAndDispose();
                _TaxRuleList.AddRange(value);
            }
        }
        #endregion

        #region ITaxRuleListEntity Members


        ITaxRuleEntity[] ITaxRuleListEntity.TaxRuleList
        {
            get { return TaxRuleList; }
        }

        #endregion
    }
}

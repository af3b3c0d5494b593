/*
 * OrderTaxDetailEntity holds nullable tax totals, a rate, a rate ID, a name and a type for one
 * order, serialized under OrderTaxDetail. All properties are plain auto-properties, and the
 * internal constructor means instances are created inside this assembly.
 */
using System;

using System.Xml.Serialization;

using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("OrderTaxDetail")]
    public class OrderTaxDetailEntity : ValnetiaEntity, IOrderTaxDetailEntity
    {
        public double? TotalNetTaxExcl
        {
            get;
            set;
        }

        public double? TaxRate
        {
            get;
            set;
        }

        public double? TotalNetVATAmount
        {
            get;
            set;
        }

        public int? TaxRateID
        {
            get;
            set;
        }

        /// <summary>
        /// IsNullable makes XmlSerializer write a null name as an element marked xsi:nil instead of
        /// omitting it.
        /// </summary>
        [XmlElement(IsNullable=true)]
        public string TaxRateName
        {
            get;
            set;
        }

        public byte? TaxType
        {
            get;
            set;
        }

        internal OrderTaxDetailEntity()
            : base()
        {
        }
    }
}

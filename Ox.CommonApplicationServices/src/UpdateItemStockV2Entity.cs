/*
 * Pairs a product identifier inherited from ProductIdEntity with a stock quantity, which
 * ProductQtyValidator checks.
 */
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using System;
using Ox.CommonApplicationServices.ValidatorClasses;
using Ox.Sys.OxServices;

using System.ComponentModel;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Mise a jour du stock
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [XmlRoot(XMLRootName.UpdateItemStock)]
    [ServiceValidator(typeof(ProductQtyValidator))]
    [Serializable]
    public class UpdateItemStockV2Entity : ProductIdEntity, IUpdateItemStockV2Entity
    {
        /// <summary>
        /// The quantity is stored as a float, so it can be fractional but keeps only about seven
        /// significant digits: 16777217 is stored as 16777216.
        /// </summary>
        private float qtyInStock;

        /// <summary>
        /// Quantity
        /// </summary>
        public float QtyInStock { get { return this.qtyInStock; } set { this.qtyInStock = value; } }

        public UpdateItemStockV2Entity()
            : base()
        {
        }
    }
}

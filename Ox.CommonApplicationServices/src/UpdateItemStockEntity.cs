/*
 * Pairs a product identity, inherited from ProductIdEntity, with a stock quantity. It is validated
 * by ProductQtyValidator and serialized under UpdateItemStock.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("UpdateItemStock")]
    [ServiceValidator(typeof(Ox.CommonApplicationServices.ValidatorClasses.ProductQtyValidator))]
    [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class UpdateItemStockEntity : ProductIdEntity, IUpdateItemStockEntity
    {
        /// <summary>
        /// Quantity object in stock
        /// </summary>
        public int QtyInStock
        {
            get { return this.qtyInStock; }
            set { this.qtyInStock = value; }
        }

        /// <summary>
        /// Defaults to 0, and the setter stores any int, negatives included, without checking.
        /// </summary>
        private int qtyInStock;
    }
}

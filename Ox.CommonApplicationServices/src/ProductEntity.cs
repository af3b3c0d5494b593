/*
 * A product that extends the base product with a stock quantity, a reorder quantity and ten
 * optional units-for-sale values. The constructor creates both quantities empty, and they carry
 * IgnoreServicePropertyInfos, while the ten units values carry ServicePropertyInfos with
 * consecutive Order numbers from 220 to 229. Merge runs the base merge first, then copies from the
 * source only what this product leaves unset, so values already present here are kept. The
 * interface setters cast to QuantityEntity, so assigning any other IQuantityEntity implementation
 * throws InvalidCastException.
 */
using System;
using System.Xml.Serialization;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable()]
    [XmlRoot( "Product" )]
    [ServiceValidator( typeof( ProductValidator ) )]
    [ProviderMemberNameEntity( typeof( ResourceMemberNameEntity ) )]
    public class ProductEntity : ProductBaseEntity, IProductEntity
    {
        private QuantityEntity quantityReorder = null;
        private QuantityEntity quantityInStock = null;
        /// <summary>
        /// Null means not given, and Merge treats only such null values as open to filling from the
        /// source.
        /// </summary>
        private short? unitsForSale = null;
        private short? unitsForSale1 = null;
        private short? unitsForSale2 = null;
        private short? unitsForSale3 = null;
        private short? unitsForSale4 = null;
        private short? unitsForSale5 = null;
        private short? unitsForSale6 = null;
        private short? unitsForSale7 = null;
        private short? unitsForSale8 = null;
        private short? unitsForSale9 = null;

        [IgnoreServicePropertyInfos()]
        public QuantityEntity QuantityInStock
        {
            get { return quantityInStock; }
            set { quantityInStock = value; }
        }

        [IgnoreServicePropertyInfos()]
        public QuantityEntity QuantityReorder
        {
            get { return quantityReorder; }
            set { quantityReorder = value; }
        }

        /// <summary>
        /// Order runs from 220 for UnitsForSale to 229 for UnitsForSale9, so a new units value
        /// would take the next number after 229 unless the sequence is renumbered.
        /// </summary>
        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 220 )]
        public short? UnitsForSale
        {
            get { return unitsForSale; }
            set { unitsForSale = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 221 )]
        public short? UnitsForSale1
        {
            get { return unitsForSale1; }
            set { unitsForSale1 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 222 )]
        public short? UnitsForSale2
        {
            get { return unitsForSale2; }
            set { unitsForSale2 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 223 )]
        public short? UnitsForSale3
        {
            get { return unitsForSale3; }
            set { unitsForSale3 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 224 )]
        public short? UnitsForSale4
        {
            get { return unitsForSale4; }
            set { unitsForSale4 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 225 )]
        public short? UnitsForSale5
        {
            get { return unitsForSale5; }
            set { unitsForSale5 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 226 )]
        public short? UnitsForSale6
        {
            get { return unitsForSale6; }
            set { unitsForSale6 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 227 )]
        public short? UnitsForSale7
        {
            get { return unitsForSale7; }
            set { unitsForSale7 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 228 )]
        public short? UnitsForSale8
        {
            get { return unitsForSale8; }
            set { unitsForSale8 = value; }
        }

        [ServicePropertyInfos( null, ServicePropertyOptions.None, Order = 229 )]
        public short? UnitsForSale9
        {
            get { return unitsForSale9; }
            set { unitsForSale9 = value; }
        }

        internal ProductEntity()
            : base()
        {
            // Both quantities start as empty objects, so the null checks in Merge only skip them
            // if a caller later sets them to null.
            quantityInStock = new QuantityEntity();
            quantityReorder = new QuantityEntity();
        }

        IQuantityEntity IProductEntity.QuantityInStock
        {
            get
            {
                return this.QuantityInStock;
            }
            set
            {
                // A null value passes the cast and clears the quantity; only a non-null value of
                // another type throws.
                this.QuantityInStock = (QuantityEntity)value;
            }
        }

        IQuantityEntity IProductEntity.QuantityReorder
        {
            get
            {
                return this.QuantityReorder;
            }
            set
            {
                this.QuantityReorder = (QuantityEntity)value;
            }
        }

        #region Merge
        /// <summary>
        /// sourceEntity must not be null, because it is given to the base merge and then
        /// dereferenced for its quantities; the two reset flags are only passed on to the base
        /// merge.
        /// </summary>
        public void Merge( IProductEntity sourceEntity, bool resetAdditionnalImage, bool resetTaxClass )
        {
            base.Merge( sourceEntity, resetAdditionnalImage, resetTaxClass );
            // When this product's reorder quantity is null, nothing is merged into it, and the
            // source object is not copied across.
            if ( QuantityReorder != null )
            {
                // Example: here Value is null and Append is true, while the source has Value 5 and
                // Append false; the result is Value 5 with Append still true, because Append is
                // filled only when it is null here.
                if ( QuantityReorder.Value == null && sourceEntity.QuantityReorder != null )
                {
                    QuantityReorder.Value = sourceEntity.QuantityReorder.Value;
                    if ( QuantityReorder.Append == null )
                    {
                        QuantityReorder.Append = sourceEntity.QuantityReorder.Append;
                    }
                }
            }

            if ( QuantityInStock != null )
            {
                // As with the reorder quantity, nothing changes when this product's stock Value is
                // already set, and that includes Append.
                if ( QuantityInStock.Value == null && sourceEntity.QuantityInStock != null )
                {
                    QuantityInStock.Value = sourceEntity.QuantityInStock.Value;
                    // Unlike the reorder rule, any non-null source Append overwrites this
                    // product's own Append. Example: here Value is null and Append is true, while
                    // the source has Value 5 and Append false; the result is Value 5 with Append
                    // false.
                    if ( sourceEntity.QuantityInStock.Append != null )
                    {
                        QuantityInStock.Append = sourceEntity.QuantityInStock.Append;
                    }
                }
            }

            // Each units value is copied only when it is null here, and copying a null from the
            // source leaves it null. Example: UnitsForSale is 3 and the source has 7, so it stays
            // 3; UnitsForSale2 is null and the source has 4, so it becomes 4.
            if ( UnitsForSale == null )
            {
                UnitsForSale = sourceEntity.UnitsForSale;
            }

            if ( UnitsForSale1 == null )
            {
                UnitsForSale1 = sourceEntity.UnitsForSale1;
            }

            if ( UnitsForSale2 == null )
            {
                UnitsForSale2 = sourceEntity.UnitsForSale2;
            }

            if ( UnitsForSale3 == null )
            {
                UnitsForSale3 = sourceEntity.UnitsForSale3;
            }

            if ( UnitsForSale4 == null )
            {
                UnitsForSale4 = sourceEntity.UnitsForSale4;
            }

            if ( UnitsForSale5 == null )
            {
                UnitsForSale5 = sourceEntity.UnitsForSale5;
            }

            if ( UnitsForSale6 == null )
            {
                UnitsForSale6 = sourceEntity.UnitsForSale6;
            }

            if ( UnitsForSale7 == null )
            {
                UnitsForSale7 = sourceEntity.UnitsForSale7;
            }

            if ( UnitsForSale8 == null )
            {
                UnitsForSale8 = sourceEntity.UnitsForSale8;
            }

            if ( UnitsForSale9 == null )
            {
                UnitsForSale9 = sourceEntity.UnitsForSale9;
            }
        }
        #endregion Merge
    }
}

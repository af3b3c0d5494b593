/*
 * Describes a product on top of ProductBaseEntity, adding a stock quantity, a reorder quantity and
 * ten nullable units-for-sale values. The constructor creates both quantities, and both are hidden
 * from service property listings. The units values carry the service property orders 220 to 229 in
 * sequence. Merge first lets the base class merge its own fields. It then copies values from a
 * source, mostly into fields that are still null here.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using System;
using System.Xml.Serialization;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Product Entity.
    /// </summary>
    [Serializable]
    [XmlRoot("Product")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [ServiceValidatorAttribute(typeof(ProductV2Validator))]
    public class ProductV2Entity : ProductBaseEntity, IProductV2Entity
    {
        /// <summary>
        /// La quantité réapprovisionnement
        /// </summary>
        private QuantityV2Entity quantityReorder;

        /// <summary>
        /// La quantité en stock
        /// </summary>
        private QuantityV2Entity quantityInStock;

        /// <summary>
        /// Unités pour vente
        /// </summary>
        private double? unitsForSale;

        /// <summary>
        /// Unités pour vente 1
        /// </summary>
        private double? unitsForSale1;

        /// <summary>
        /// Unités pour vente 2
        /// </summary>
        private double? unitsForSale2;

        /// <summary>
        /// Unités pour vente 3
        /// </summary>
        private double? unitsForSale3;

        /// <summary>
        /// Unités pour vente 4
        /// </summary>
        private double? unitsForSale4;

        /// <summary>
        /// Unités pour vente 5
        /// </summary>
        private double? unitsForSale5;

        /// <summary>
        /// Unités pour vente 6
        /// </summary>
        private double? unitsForSale6;

        /// <summary>
        /// Unités pour vente 7
        /// </summary>
        private double? unitsForSale7;

        /// <summary>
        /// Unités pour vente 8
        /// </summary>
        private double? unitsForSale8;

        /// <summary>
        /// Unités pour vente 9
        /// </summary>
        private double? unitsForSale9;
        #region Properties

        /// <summary>
        /// Get or set the quantity in the stock
        /// </summary>
        [IgnoreServicePropertyInfos]
        public QuantityV2Entity QuantityInStock
        {
            // Plain field access with no copy, so the caller shares the same QuantityV2Entity.
            // Setting it to null makes Merge skip the stock quantity.
            get { return this.quantityInStock; }
            set { this.quantityInStock = value; }
        }

        /// <summary>
        /// Get or set the quantity of reordering
        /// </summary>
        [IgnoreServicePropertyInfos]
        public QuantityV2Entity QuantityReorder
        {
            // Setting this to null makes Merge skip the reorder quantity, because Merge only fills
            // an object that already exists.
            get { return this.quantityReorder; }
            set { this.quantityReorder = value; }
        }

        /// <summary>
        /// UnitsForSale
        /// </summary>
        [ServicePropertyInfos(Order = 220)]
        public double? UnitsForSale
        {
            // The orders step by one from 220, which places UnitsForSale and then UnitsForSale1 to
            // UnitsForSale9 one after another in the service property order.
            get { return this.unitsForSale; }
            set { this.unitsForSale = value; }
        }

        /// <summary>
        /// UnitsForSale1
        /// </summary>
        [ServicePropertyInfos(Order = 221)]
        public double? UnitsForSale1
        {
            get { return this.unitsForSale1; }
            set { this.unitsForSale1 = value; }
        }

        /// <summary>
        /// UnitsForSale2
        /// </summary>
        [ServicePropertyInfos(Order = 222)]
        public double? UnitsForSale2
        {
            get { return this.unitsForSale2; }
            set { this.unitsForSale2 = value; }
        }

        /// <summary>
        /// UnitsForSale3
        /// </summary>
        [ServicePropertyInfos(Order = 223)]
        public double? UnitsForSale3
        {
            get { return this.unitsForSale3; }
            set { this.unitsForSale3 = value; }
        }

        /// <summary>
        /// UnitsForSale4
        /// </summary>
        [ServicePropertyInfos(Order = 224)]
        public double? UnitsForSale4
        {
            get { return this.unitsForSale4; }
            set { this.unitsForSale4 = value; }
        }

        /// <summary>
        /// UnitsForSale5
        /// </summary>
        [ServicePropertyInfos(Order = 225)]
        public double? UnitsForSale5
        {
            get { return this.unitsForSale5; }
            set { this.unitsForSale5 = value; }
        }

        /// <summary>
        /// UnitsForSale6
        /// </summary>
        [ServicePropertyInfos(Order = 226)]
        public double? UnitsForSale6
        {
            get { return this.unitsForSale6; }
            set { this.unitsForSale6 = value; }
        }

        /// <summary>
        /// UnitsForSale7
        /// </summary>
        [ServicePropertyInfos(Order = 227)]
        public double? UnitsForSale7
        {
            get { return this.unitsForSale7; }
            set { this.unitsForSale7 = value; }
        }

        /// <summary>
        /// UnitsForSale8
        /// </summary>
        [ServicePropertyInfos(Order = 228)]
        public double? UnitsForSale8
        {
            get { return this.unitsForSale8; }
            set { this.unitsForSale8 = value; }
        }

        /// <summary>
        /// UnitsForSale9
        /// </summary>
        [ServicePropertyInfos(Order = 229)]
        public double? UnitsForSale9
        {
            get { return this.unitsForSale9; }
            set { this.unitsForSale9 = value; }
        }
        #endregion

        //Constructor
        internal ProductV2Entity()
        {
            // Both quantities start as empty objects, so Merge on a new entity fills their Value
            // and Append from a source instead of skipping them.
            this.quantityInStock = new QuantityV2Entity();
            this.quantityReorder = new QuantityV2Entity();
        }

        /// <summary>
        /// Merge this entity with a source
        /// </summary>
        /// <param name="sourceEntity">source entity</param>
        /// <param name="resetAdditionnalImage">reset this additionnal image"</param>
        /// <param name="resetTaxClass">reset this tax class</param>
        public void Merge(IProductV2Entity sourceEntity, bool resetAdditionnalImage, bool resetTaxClass)
        {
            // The base class merges its own fields first, with the same reset flags, before the
            // fields declared here are filled.
            base.Merge(sourceEntity, resetAdditionnalImage, resetTaxClass);

            if (this.QuantityReorder != null)
            {
                // Only a missing reorder value is filled. If Value is null here and the source has
                // a reorder quantity, the source Value is copied. Append is then taken from the
                // source only if Append here is also null. Example: here Value is null and Append
                // is A, the source has Value V and Append B, and the result is Value V with Append
                // A.
                if (this.QuantityReorder.Value == null && sourceEntity.QuantityReorder != null)
                {
                    this.QuantityReorder.Value = sourceEntity.QuantityReorder.Value;
                    if (this.QuantityReorder.Append == null)
                        this.QuantityReorder.Append = sourceEntity.QuantityReorder.Append;
                }
            }

            if (this.QuantityInStock != null)
            {
                // The stock value is filled the same way, but once it is filled, a non-null source
                // Append replaces Append here even if one was already set. A null source Append
                // leaves Append here as it was. Example: here Value is null and Append is A, the
                // source has Value V and Append B, and the result is Value V with Append B.
                if (this.QuantityInStock.Value == null && sourceEntity.QuantityInStock != null)
                {
                    this.QuantityInStock.Value = sourceEntity.QuantityInStock.Value;
                    if (sourceEntity.QuantityInStock.Append != null)
                        this.QuantityInStock.Append = sourceEntity.QuantityInStock.Append;
                }
            }

            // Each units value is taken from the source only when it is null here, so 0 counts as
            // set. Here 0 and source 4 stays 0; here null and source 4 becomes 4; if both are
            // null, the value stays null.
            if (this.UnitsForSale == null)
                this.UnitsForSale = sourceEntity.UnitsForSale;

            if (this.UnitsForSale1 == null)
                this.UnitsForSale1 = sourceEntity.UnitsForSale1;

            if (this.UnitsForSale2 == null)
                this.UnitsForSale2 = sourceEntity.UnitsForSale2;

            if (this.UnitsForSale3 == null)
                this.UnitsForSale3 = sourceEntity.UnitsForSale3;

            if (this.UnitsForSale4 == null)
                this.UnitsForSale4 = sourceEntity.UnitsForSale4;

            if (this.UnitsForSale5 == null)
                this.UnitsForSale5 = sourceEntity.UnitsForSale5;

            if (this.UnitsForSale6 == null)
                this.UnitsForSale6 = sourceEntity.UnitsForSale6;

            if (this.UnitsForSale7 == null)
                this.UnitsForSale7 = sourceEntity.UnitsForSale7;

            if (this.UnitsForSale8 == null)
                this.UnitsForSale8 = sourceEntity.UnitsForSale8;

            // This is the last of the ten units fields; any further units field would need its own
            // null check here to take part in the merge.
            if (this.UnitsForSale9 == null)
                this.UnitsForSale9 = sourceEntity.UnitsForSale9;
        }

        #region IProductV2Entity Membres

        /// <summary>
        /// Returns the same QuantityV2Entity object as the class property, not a copy.
        /// </summary>
        IQuantityV2Entity IProductV2Entity.QuantityInStock
        {
            get
            {
                return this.QuantityInStock;
            }
            set
            {
                // Because of the cast, only a QuantityV2Entity or null can be assigned through the
                // interface; any other IQuantityV2Entity throws InvalidCastException.
                this.QuantityInStock = (QuantityV2Entity)value;
            }
        }

        IQuantityV2Entity IProductV2Entity.QuantityReorder
        {
            get
            {
                return this.QuantityReorder;
            }
            set
            {
                // The same cast rule as the stock setter applies, and assigning null here makes
                // Merge skip the reorder quantity.
                this.QuantityReorder = (QuantityV2Entity)value;
            }
        }

        #endregion

    }
}

/*
 * Holds a product bundle as a list of bundled items. XML serialization reads and writes the list
 * through the BundledItems array, and the interface view returns that same array typed as the
 * interface.
 */
using Ox.CommonApplicationServices.Contracts;
using System;
using System.Collections.Generic;
using System.Linq;
using IxdeNia.Sys.ITCCollection.ITCGeneric;
using Ox.Sys.OxServices.Entity;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Ox.CommonApplicationServices
{
    [XmlRoot("ProductBundle"),
    TypeConverter(typeof(ExpandableObjectConverter)),
    ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [Serializable]
    public class ProductBundleV2Entity : ValnetiaEntity, IProductBundleV2Entity
    {
        private List<ProductBundledItemV2Entity> bundledItems;

        internal ProductBundleV2Entity()
        {
            this.bundledItems = new List<ProductBundledItemV2Entity>();
        }

        [System.Xml.Serialization.XmlArray("BundledItems"),
         System.Xml.Serialization.XmlArrayItem("BundledItem")]
        public ProductBundledItemV2Entity[] BundledItems
        {
            get
            {
                // Returns a new array on each call, so changing the returned array leaves the
                // stored list unchanged.
                return this.bundledItems.ToArray();
            }
            set
            {
                // The list is emptied before the new items go in, so assigning replaces the items
                // rather than adding to them. A null array reaches List.AddRange, which throws
                // after the list has already been emptied.
                this.bundledItems.Clear();
                this.bundledItems.AddRange(value);
            }
        }

        IProductBundledItemV2Entity[] IProductBundleV2Entity.BundledItems
        {
            get { return this.BundledItems; }
        }
    }
}

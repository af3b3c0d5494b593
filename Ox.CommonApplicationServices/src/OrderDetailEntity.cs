/*
 * OrderDetailEntity holds one order line for XML serialization as an OrderItem element: nullable
 * quantity and packaging values plus a list of bundled items. The list is created in the
 * constructor and is owned by the entity, which disposes its items when it is disposed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using IxdeNia.Sys.Utils;

namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("OrderItem")]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderDetailEntity : OrderDetailBaseEntity, IOrderDetailEntity
    {
        /// <summary>
        /// Created empty in the constructor and never reassigned, so the property accessors can use
        /// it without a null check.
        /// </summary>
        private List<OrderDetailBundledItemEntity> orderDetailBundleItems;

        public int? Quantity { get; set; }

        public short? PackagingQty
        {
            get;
            set;
        }

        [XmlArray("BundledItems")]
        [XmlArrayItem("BundledItem")]
        public OrderDetailBundledItemEntity[] OrderDetailBundledItems
        {
            // ToArray returns a new array, so changing the returned array does not change the
            // stored list.
            get
            {
                return this.orderDetailBundleItems.ToArray();
            }
            set
            {
                // The current items go through ClearAndDispose before the new ones are added, so
                // assigning replaces the contents rather than appending; AddRange throws
                // ArgumentNullException if value is null.
                CollectionUtils.ClearAndDispose(this.orderDetailBundleItems);
                this.orderDetailBundleItems.AddRange(value);
            }
        }

        protected override void ExpliciteDispose()
        {
            // The finally block makes the base disposal run even if disposing a bundled item
            // throws.
            try
            {
                if (this.orderDetailBundleItems != null)
                {
                    CollectionUtils.DisposeAll(this.orderDetailBundleItems);
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        internal OrderDetailEntity()
            : base()
        {
            this.orderDetailBundleItems = new List<OrderDetailBundledItemEntity>();
        }

        IOrderDetailBundledItemEntity[] IOrderDetailEntity.OrderDetailBundleItems
        {
            get
            {
                // The class's own array is returned through the interface's element type, so
                // callers get the same copy the public getter makes.
                return this.OrderDetailBundledItems;
            }
        }
    }
}

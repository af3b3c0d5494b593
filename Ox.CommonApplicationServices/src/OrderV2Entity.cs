/*
 * Extends the base order with a list of V2 order lines and a total weight. The line list is
 * created empty in the constructor, handed out as an array copy, replaced wholesale by the setter,
 * and disposed with the entity before the base cleanup runs.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;


namespace Ox.CommonApplicationServices
{
    [Serializable]
    [XmlRoot("Order")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ServiceValidator(typeof(OrderV2Validator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    public class OrderV2Entity : OrderBaseEntity, IOrderV2Entity
    {
        /// <summary>
        /// Owned by this entity: its items are disposed when the list is replaced or when the
        /// entity is disposed.
        /// </summary>
        private System.Collections.Generic.List<OrderDetailV2Entity> orderDetails;
        private double? totalWeight;

        protected override void ExpliciteDispose()
        {
            try
            {
                if (orderDetails != null)
                {
                    orderDetails.DisposeAll();
                }
            }
            finally
            {
                // Placed in finally so the base cleanup, which disposes the tax details, still
                // runs if disposing a line throws.
                base.ExpliciteDispose();
            }
        }

        #region Code existant
        /// <summary>
        /// DAL Order Details
        /// </summary>
        [XmlArray("OrderItems")]
        [XmlArrayItem("Item")]
        public OrderDetailV2Entity[] OrderDetails
        {
            // ToArray builds a new array on each call, so changing its slots leaves the list
            // alone, though the line objects are shared.
            get { return orderDetails.ToArray(); }
            set
            {
                // The current lines are cleared and disposed first, then the given lines are added
                // in array order.
                orderDetails.ClearAndDispose();
                orderDetails.AddRange(value);
            }
        }

        #endregion
        /// <summary>
        /// total weight of one product
        /// </summary>
        public double? TotalWeight
        {
            get { return totalWeight; }
            set { totalWeight = value; }
        }

        #region WSI interface management
        /// <summary>
        /// Gives IOrderV2Entity callers the same array copy, typed as the interface through array
        /// covariance, with no setter.
        /// </summary>
        IOrderDetailV2Entity[] IOrderV2Entity.OrderDetails
        {
            get { return OrderDetails; }
        }
        #endregion

        #region Constructors
        internal OrderV2Entity()
    : base()
        {
            // Created here because the getter and setter use the list without a null check.
            this.orderDetails = new System.Collections.Generic.List<OrderDetailV2Entity>();
        }
        #endregion
    }
}

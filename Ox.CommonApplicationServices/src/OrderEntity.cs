/*
 * An order that owns its list of detail entries, exposed in XML as an "OrderItems" array of "Item"
 * elements, together with an optional total weight. The order controls the lifetime of its
 * details: assigning a new array disposes the old entries, and disposing the order disposes every
 * remaining entry before the base disposal runs. The getter returns a fresh array copy, so
 * changing that array does not change the order.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using Ox.CommonApplicationServices.Contracts;

namespace Ox.CommonApplicationServices
{
    [Serializable()]
    [TypeConverter( typeof( ExpandableObjectConverter ) )]
    [XmlRoot( "Order" )]
    [ServiceValidator( typeof( OrderValidator ) )]
    [ProviderMemberNameEntity( typeof( ResourceMemberNameEntity ) )]
    public class OrderEntity : OrderBaseEntity, IOrderEntity
    {
        private List<OrderDetailEntity> orderDetails = null;
        private int? totalWeight = null;
        protected override void ExpliciteDispose()
        {
            try
            {
                // Guards the dispose call for the case where the list was never created.
                if ( orderDetails != null )
                {
                    CollectionUtils.DisposeAll<OrderDetailEntity>( orderDetails );
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        internal OrderEntity()
            : base()
        {
            orderDetails = new List<OrderDetailEntity>();
        }

        /// <summary>
        /// Null means no total weight was given, which is different from a weight of zero.
        /// </summary>
        public int? TotalWeight
        {
            get { return totalWeight; }
            set { totalWeight = value; }
        }

        [XmlArray( "OrderItems" )]
        [XmlArrayItem( "Item" )]
        public OrderDetailEntity[] OrderDetails
        {
            get
            {
                return orderDetails.ToArray();
            }
            set
            {
                // The previous entries are disposed as well as removed, so callers must not keep
                // using them; AddRange throws ArgumentNullException when the assigned array is
                // null.
                CollectionUtils.ClearAndDispose<OrderDetailEntity>( orderDetails );
                orderDetails.AddRange( value );
            }
        }

        IOrderDetailEntity[] IOrderEntity.OrderDetails
        {
            // The OrderDetailEntity array is returned as an IOrderDetailEntity array through array
            // covariance, so storing any other implementation in it throws
            // ArrayTypeMismatchException.
            get { return this.OrderDetails; }
        }
	}
}

/*
 * Holds a list of order id entities and serializes them as OrderID elements inside OrderIDs. The
 * list owns its items: both the setter and ExpliciteDispose pass them to the disposal helpers,
 * while RemoveItem only drops an item from the list.
 */
namespace Ox.CommonApplicationServices
{
    using System;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxServices.Entity;
    using System.Collections.Generic;

    /// <include path='Docs/Entities/OrderIdListEntity.xml' file='OrderIdListEntity/ClassDesc/*'/>
    [Serializable, System.Xml.Serialization.XmlRootAttribute("OrderIdList")]
	public class OrderIdListEntity : BaseEntity, Contracts.IOrderIdListEntity
	{

		#region Members
        private List<OrderIdEntity> orderIdList;

		#endregion

		#region Constructors

		/// <include path='Docs/Entities/OrderIdListEntity.xml' file='OrderIdListEntity/Constructors/*'/>
        internal OrderIdListEntity()
		{
			orderIdList = new List<OrderIdEntity>();
		}

        /// <summary>
        /// Releases all the resources used by the current instance of the <see cref="OrderIdListEntity"/> class.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            orderIdList.DisposeAll<OrderIdEntity>();
        }

		#endregion

		#region Properties

		/// <include path='Docs/Entities/OrderIdListEntity.xml' file='OrderIdListEntity/OrderIdList/*'/>
		[System.Xml.Serialization.XmlArray("OrderIDs")]
        [System.Xml.Serialization.XmlArrayItem("OrderID", Type=typeof(OrderIdEntity))]
        public OrderIdEntity[] OrderIdList
        {
            get
			{
            	// ToArray builds a new array on every read, so edits to the returned array are not
            	// written back; change the list through the setter or RemoveItem instead.
            	return orderIdList.ToArray();
			}
            set
            {
                orderIdList.ClearAndDispose<OrderIdEntity>();
            	// A null value makes AddRange throw ArgumentNullException, and by then
            	// ClearAndDispose has already run on the old items.
            	orderIdList.AddRange(value);
			}
		}
        #endregion
		#region Methods
		
		public void RemoveItem(OrderIdEntity orderIdEntity)
		{
			// List.Remove matches by Equals and drops only the first match. An absent item is
			// ignored, and the item that is removed is not disposed.
			orderIdList.Remove(orderIdEntity);
		}
		public bool ContainsItem(OrderIdEntity orderIdEntity)
		{
			return orderIdList.Contains(orderIdEntity);
		}
		
		#endregion
        #region Non-documented members
        Contracts.IOrderIdEntity[] Contracts.IOrderIdListEntity.OrderIdList
        {
            get { return OrderIdList; }
        }
		#endregion
	}
}

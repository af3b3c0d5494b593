/*
 * Keeps an ordered list of order progress state history entries and exposes it as an array for
 * XML, under an OrderProgressStateLogs element. Reading the array gives a copy of the list.
 * Assigning an array disposes the current entries and takes the new ones. Disposing this object
 * also disposes every held entry.
 */
using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Log all move on the order to follow the differents processing state of an order
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlRoot("OrderProgressStateLogList")]
    public class OrderProgressStateLogsEntity : OxObject, IOrderProgressStateLogsEntity
    {
        internal OrderProgressStateLogsEntity()
        {
            // The list is created here so the getter, setter and dispose never meet a null list.
            this.orderProgressStateHistoryList = new List<OrderProgressStateHistoryEntity>();
        }

        /// <summary>
        /// Expliciting Dispose method
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            // Entries are disposed after the base cleanup, so anyone still holding an entry from
            // the array getter has a disposed object.
            CollectionUtils.DisposeAll(this.orderProgressStateHistoryList);
        }

        #region Properties

        /// <summary>
        /// OrderHistoryList.
        /// </summary>
        [System.Xml.Serialization.XmlArray("OrderProgressStateLogs")]
        [System.Xml.Serialization.XmlArrayItem("OrderProgressStateHistoryEntity", typeof(OrderProgressStateHistoryEntity))]
        public OrderProgressStateHistoryEntity[] OrderProgressStateLogList
        {
            // ToArray copies, so adding to or removing from the returned array leaves this list
            // unchanged, though the entries themselves are shared.
            get { return this.orderProgressStateHistoryList.ToArray();}
            set
            {
                // The old entries are disposed before the new ones are added. If value is null,
                // AddRange throws after the list was already emptied.
                CollectionUtils.ClearAndDispose(orderProgressStateHistoryList);
                orderProgressStateHistoryList.AddRange(value);
            }		
        }

        /// <summary>
        /// The array's runtime type is OrderProgressStateHistoryEntity[], so storing another
        /// interface implementation into it throws ArrayTypeMismatchException.
        /// </summary>
        IOrderProgressStateHistoryEntity[] IOrderProgressStateLogsEntity.OrderProgressStateHistoryList
        {
            get { return this.OrderProgressStateLogList; }
        }
        #endregion

        /// <summary>
        /// Field
        /// </summary>
        private List<OrderProgressStateHistoryEntity> orderProgressStateHistoryList;

    }
}

/*
 * Holds one page of order summaries together with the filter criteria inherited from
 * OrderListHeaderEntity and the paging data in PageInformation. The orders live in a private list.
 * OrderList copies them out as an array on read and replaces them all on write. The explicit
 * interface members give IOrderSummaryListEntity callers that same array and paging object.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité OrderSummaryList
    /// </summary> 
    [Serializable]
    [XmlRoot("OrderSummaryList")]
    [ServiceValidator(typeof(OrderListValidator))]
    public class OrderSummaryListEntity : OrderListHeaderEntity, IOrderSummaryListEntity {
        #region Attributes

        List<OrderSummaryEntity> orderList;

        #endregion

        #region Properties

        /// <summary>
        /// For paging, encapsulates all count of ressources information result
        /// </summary>
        public PaginationEntity PageInformation { get; set; }

        #endregion

        #region Process

        protected override void ExpliciteDispose() {
            base.ExpliciteDispose();
            // The base cleanup runs first, and then every order currently in the list is disposed.
            CollectionUtils.DisposeAll(OrderList);
        }
        #endregion

        #region Construction

        internal OrderSummaryListEntity() {
            orderList = new List<OrderSummaryEntity>();
        }

        #endregion

        #region Interface --> Implementation
        /// <summary>
        /// Liste des commandes suivant les critères en entrée
        /// </summary>
        [XmlArray("OrderSummaries")]
        [XmlArrayItem("OrderSummary", Type = typeof(OrderSummaryEntity))]
        public OrderSummaryEntity[] OrderList {
            // ToArray returns a new array on each read. Changing that array does not change the
            // list, but its elements are the same entity objects.
            get { return orderList.ToArray(); }
            set {
                // The current entries are disposed before the new ones are added. Assigning an
                // array that contains those same objects would hand back disposed entities.
                CollectionUtils.ClearAndDispose(orderList);
                // If value is null, AddRange throws after the clear has already run, which leaves
                // the list empty.
                orderList.AddRange(value);
            }
        }

        IOrderSummaryEntity[] IOrderSummaryListEntity.OrderSummaryList {
            get {
                return OrderList;
            }
        }

        IPaginationEntity IOrderSummaryListEntity.Pagination {
            get {
                return PageInformation;
            }
        }
        #endregion

    }//Entity
}//Ox.CommonApplicationServices

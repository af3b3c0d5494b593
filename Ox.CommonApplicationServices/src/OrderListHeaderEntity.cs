using System;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Entité OrderListHeaderEntity
    /// </summary>
    [Serializable]
    [XmlRoot("OrderList")]
    public class OrderListHeaderEntity : BaseEntity, IOrderListHeaderEntity {

        #region Attributes

        /// <summary>
        /// All filter fields except setOrderDesc are nullable; null is taken to mean the criterion
        /// is left out of the order search.
        /// </summary>
        DateTime? startOrderDate;
        DateTime? endOrderDate;
        /// <summary>
        /// A plain bool, so a header that was never set asks for ascending order by default
        /// (false).
        /// </summary>
        Boolean setOrderDesc;
        DateTime? startPaymentStatusDate;
        DateTime? endPaymentStatusDate;
        /// <summary>
        /// Each date filter is a start and end pair. Either end can be null on its own, leaving
        /// that side of the range open; nothing here checks that start comes before end.
        /// </summary>
        DateTime? startLogisticDate;
        DateTime? endLogisticDate;
        /// <summary>
        /// Filters on payment status, which the summary entity also exposes under the name
        /// PaymentStatusCode.
        /// </summary>
        int? paymentStatusCode;
        bool? ordersProcessed;
        int? orderStatus;
        bool? ordersInvoiced;
        DateTime? startInvoiceDate;
        DateTime? endInvoiceDate;
        bool? ordersShipped;

        #endregion

        #region properties
        /// <summary>
        /// Code mode de livraison
        /// </summary>
        public Int32? ShippingProcessorCode { get; set; }
        /// <summary>
        /// Le(s) commande(s) ont-elles été expédiées ?
        /// </summary>
        public bool? OrdersShipped {
            get { return ordersShipped; }
            set { ordersShipped = value; }
        }

        
        /// <summary>
        /// Flag sur le tri d'une liste des commandes
        /// </summary>
        public Boolean SetOrderDesc {
            get { return setOrderDesc; }
            set { setOrderDesc = value; }
        }
        /// <summary>
        /// Date du début d'une commande
        /// </summary>
        public DateTime? OrderDateStart {
            get { return startOrderDate; }
            set { startOrderDate = value; }
        }
        /// <summary>
        /// Date de fin d'une commande
        /// </summary>
        public DateTime? OrderDateEnd {
            get { return endOrderDate; }
            set { endOrderDate = value; }
        }
        /// <summary>
        /// Date de début d'un status de paiement
        /// </summary>
        public DateTime? PaymentStatusDateStart {
            get { return startPaymentStatusDate; }
            set { startPaymentStatusDate = value; }
        }
        /// <summary>
        /// Date de fin d'un status de paiement
        /// </summary>
        public DateTime? PaymentStatusDateEnd {
            get { return endPaymentStatusDate; }
            set { endPaymentStatusDate = value; }
        }
        /// <summary>
        /// Date de début d'un status logistique
        /// </summary>
        public DateTime? LogisticDateStart {
            get { return startLogisticDate; }
            set { startLogisticDate = value; }
        }
        /// <summary>
        /// Date de fin d'un status logistique
        /// </summary>
        public DateTime? LogisticDateEnd {
            get { return endLogisticDate; }
            set { endLogisticDate = value; }
        }
        /// <summary>
        /// Code du type de paiement
        /// </summary>
        public int? PaymentStatusCode {
            get { return paymentStatusCode; }
            set { paymentStatusCode = value; }
        }
        /// <summary>
        /// Status de la commande
        /// </summary>
        public int? OrderStatus {
            get { return orderStatus; }
            set { orderStatus = value; }
        }

        /// <summary>
        /// Les commandes ont-elles été traitées ?
        /// </summary>
        public bool? OrdersProcessed {
            get { return ordersProcessed; }
            set { ordersProcessed = value; }
        }
        /// <summary>
        /// Commandes factuurées ?
        /// </summary>
        public bool? OrdersInvoiced {
            get { return ordersInvoiced; }
            set { ordersInvoiced = value; }
        }
   
        /// <summary>
        /// Date de début de facturation
        /// </summary>
        public DateTime? InvoiceDateStart {
            get { return startInvoiceDate; }
            set { startInvoiceDate = value; }
        }
        /// <summary>
        /// Date de fin de facturation
        /// </summary>
        public DateTime? InvoiceDateEnd {
            get { return endInvoiceDate; }
            set { endInvoiceDate = value; }
        }
        #endregion

        /// <summary>
        /// The constructor is internal; XmlSerializer and the subclasses create instances.
        /// </summary>
        internal OrderListHeaderEntity() { }

    }//Entity
}//Ox.CommonApplicationServices

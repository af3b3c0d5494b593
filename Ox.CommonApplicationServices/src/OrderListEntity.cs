/*
 * OrderListEntity carries a page of order IDs and their pagination data for XML serialization. Its
 * ServiceValidator attribute names OrderListValidator, which checks the header filters that the
 * entity inherits. The validator keeps one static handler list shared by all instances. It checks
 * the date ranges, then the payment status code, then the order status code. Each failed check
 * appends a message to the ResultService and sets IsError.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Xml.Serialization;

using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

using IxdeNia.Sys.Utils;


namespace Ox.CommonApplicationServices
{
    internal sealed class OrderListValidator : AbstractServiceValidatorBase<IOrderListHeaderEntity>
    {
        /// <summary>
        /// Built once when the type is initialized and returned by ValidateHandlers, so every
        /// validator instance shares the same three handlers in this order.
        /// </summary>
        private static readonly EntityValidateHandlers<IOrderListHeaderEntity> handlers = init();

        private static EntityValidateHandlers<IOrderListHeaderEntity> init()
        {
            var result = new EntityValidateHandlers<IOrderListHeaderEntity>
            {
                new ValidateHandler<IOrderListHeaderEntity,ResultService>(ValidateDates),
                new ValidateHandler<IOrderListHeaderEntity,ResultService>(ValidatePaymentStatus),
                new ValidateHandler<IOrderListHeaderEntity,ResultService>(ValidateOrderStatus)
            };
            return result;
        }

        /// <summary>
        /// A null code passes. Only 0, 14, 20, 30 and 40 are accepted; for example, 15 falls to
        /// default, adds InvalidPaymentStatusID and sets IsError.
        /// </summary>
        private static void ValidatePaymentStatus(IOrderListHeaderEntity OrderList, ResultService result)
        {
            if (OrderList.PaymentStatusCode.HasValue)
            {
                switch (OrderList.PaymentStatusCode.Value)
                {
                    case 0:
                    case 14:
                    case 20:
                    case 30:
                    case 40: break;
                    default:
                        result.AppendLine(STRUtils.Format(Resources.SR.InvalidPaymentStatusID));
                        result.IsError = true;
                        break;
                }
            }
        }

        /// <summary>
        /// A null status passes. Only 0, 1 and 2 are accepted; any other value adds
        /// InvalidOrderStatus and marks the result as an error.
        /// </summary>
        private static void ValidateOrderStatus(IOrderListHeaderEntity OrderList, ResultService result)
        {
            if (OrderList.OrderStatus.HasValue)
            {
                switch (OrderList.OrderStatus.Value)
                {
                    case 0:
                    case 1:
                    case 2: break;
                    default:
                        result.AppendLine(STRUtils.Format(Resources.SR.InvalidOrderStatus));
                        result.IsError = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The ranges are checked in this order: order, logistic, payment status, invoice. Every
        /// failing check returns at once, so one call reports at most one date message. For
        /// example, a list whose OrderDateStart is set but whose OrderDateEnd is null gets only
        /// EndOrderDateIsNull, and its logistic dates are not examined.
        /// </summary>
        private static void ValidateDates(IOrderListHeaderEntity OrderList, ResultService result)
        {
            // The lower bound for every start and end date checked below. Invoice dates are not
            // compared against it.
            DateTime DateWhenStartAndEndDatesAreSet = new DateTime(2010, 1, 15);

            if (OrderList.OrderDateStart.HasValue)
            {
                // Compared in Date mode against the bound; a negative result, such as a start of
                // 2010-01-14, adds StartDateMinimum with the bound shown as a short date string.
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.OrderDateStart.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.StartDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            if (OrderList.OrderDateEnd.HasValue)
            {
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.OrderDateEnd.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }

            // Start and end must be both set or both null. Only one of them present is an error,
            // and the message names the missing side.
            if (OrderList.OrderDateStart.HasValue == true)
            {
                if (OrderList.OrderDateEnd.HasValue == false)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndOrderDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            else if (OrderList.OrderDateEnd.HasValue == true)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.StartOrderDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                result.IsError = true;
                return;
            }

            if (OrderList.OrderDateStart.HasValue == true)
            {
                if (OrderList.OrderDateEnd.HasValue == true)
                {
                    // The range order is compared in DateTime mode; a negative result from
                    // comparing end against start adds StartDateGreaterThanEndDate.
                    if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.DateTime, OrderList.OrderDateEnd.Value, OrderList.OrderDateStart.Value) < 0)
                    {
                        result.AppendLine(Resources.SR.StartDateGreaterThanEndDate);
                        result.IsError = true;
                        return;
                    }
                }
            }

            // The logistic range follows the same three steps as the order range: each side
            // against the bound, then both or neither set, then end against start.
            if (OrderList.LogisticDateStart.HasValue)
            {
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.LogisticDateStart.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.StartLogisticDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            if (OrderList.LogisticDateEnd.HasValue)
            {
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.LogisticDateEnd.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndLogisticDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }

            if (OrderList.LogisticDateStart.HasValue == true)
            {
                if (OrderList.LogisticDateEnd.HasValue == false)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndLogisticDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            else if (OrderList.LogisticDateEnd.HasValue == true)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.StartLogisticDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                result.IsError = true;
                return;
            }

            if (OrderList.LogisticDateStart.HasValue == true)
            {
                if (OrderList.LogisticDateEnd.HasValue == true)
                {
                    if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.DateTime, OrderList.LogisticDateEnd.Value, OrderList.LogisticDateStart.Value) < 0)
                    {
                        result.AppendLine(Resources.SR.StartLogisticDateGreaterThanEndLogisticDate);
                        result.IsError = true;
                        return;
                    }
                }
            }

            // The payment status date range repeats the same bound, presence and ordering checks.
            if (OrderList.PaymentStatusDateStart.HasValue)
            {
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.PaymentStatusDateStart.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.StartPaymentStatusDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            if (OrderList.PaymentStatusDateEnd.HasValue)
            {
                if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.Date, OrderList.PaymentStatusDateEnd.Value, DateWhenStartAndEndDatesAreSet) < 0)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndPaymentStatusDateMinimum, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }

            if (OrderList.PaymentStatusDateStart.HasValue == true)
            {
                if (OrderList.PaymentStatusDateEnd.HasValue == false)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndPaymentStatusDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            else if (OrderList.PaymentStatusDateEnd.HasValue == true)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.StartPaymentStatusDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                result.IsError = true;
                return;
            }

            if (OrderList.PaymentStatusDateStart.HasValue == true)
            {
                if (OrderList.PaymentStatusDateEnd.HasValue == true)
                {
                    if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.DateTime, OrderList.PaymentStatusDateEnd.Value, OrderList.PaymentStatusDateStart.Value) < 0)
                    {
                        result.AppendLine(Resources.SR.StartPaymentStatusDateGreaterThanEndPaymentStatusDate);
                        result.IsError = true;
                        return;
                    }
                }
            }

            // The invoice range skips the minimum-date step; it only requires both or neither
            // side, then the end not before the start.
            if (OrderList.InvoiceDateStart.HasValue == true)
            {
                if (OrderList.InvoiceDateEnd.HasValue == false)
                {
                    result.AppendLine(STRUtils.Format(Resources.SR.EndInvoiceDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                    result.IsError = true;
                    return;
                }
            }
            else if (OrderList.InvoiceDateEnd.HasValue == true)
            {
                result.AppendLine(STRUtils.Format(Resources.SR.StartInvoiceDateDateIsNull, DateWhenStartAndEndDatesAreSet.ToShortDateString()));
                result.IsError = true;
                return;
            }

            if (OrderList.InvoiceDateStart.HasValue == true)
            {
                if (OrderList.InvoiceDateEnd.HasValue == true)
                {
                    if (DateUtils.CompareDateTime(IxdeNia.Sys.Utils.TypeCompareDateTime.DateTime, OrderList.InvoiceDateEnd.Value, OrderList.InvoiceDateStart.Value) < 0)
                    {
                        result.AppendLine(Resources.SR.StartInvoiceDateGreaterThanEndInvoiceDate);
                        result.IsError = true;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// The base validator gets its handlers from here, so the static list decides which checks
        /// run for an IOrderListHeaderEntity.
        /// </summary>
        protected override EntityValidateHandlers<IOrderListHeaderEntity> ValidateHandlers
        {
            get
            {
                return OrderListValidator.handlers;
            }
        }
    }


    /// <summary>
    /// In charge to encapsulate list of OrderId and it's pagination information.
    /// </summary>
    [Serializable()]
    [XmlRoot("OrderList")]
    [ServiceValidator(typeof(OrderListValidator))]
    public class OrderListEntity : OrderListHeaderEntity, IOrderListEntity
    {
        /// <summary>
        /// Created in the constructor and owned by the entity; the OrderList accessors copy it out
        /// and replace its contents.
        /// </summary>
        private List<OrderIdEntity> orderList;

        /// <summary>
        /// Exposed unchanged through IOrderListEntity.Pagination.
        /// </summary>
        public PaginationEntity PageInformation { get; set; }

        internal OrderListEntity()
        {
            this.orderList = new List<OrderIdEntity>();
        }

        /// <summary>
        /// The base disposal runs first, then each order ID is disposed through the public getter.
        /// That getter returns an array copy of the list, so the list itself keeps its references.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            CollectionUtils.DisposeAll(this.OrderList);
        }

        [XmlArray("OrderIDs")]
        [XmlArrayItem("OrderID", Type=typeof(OrderIdEntity))]
        public OrderIdEntity[] OrderList 
        {
            // Returns a new array on each call, so XML serialization and callers work on a copy.
            get
            {
                return this.orderList.ToArray();
            }

            set
            {
                // Existing IDs go through ClearAndDispose before the new ones are added, so
                // assignment replaces the list; a null value makes AddRange throw
                // ArgumentNullException.
                CollectionUtils.ClearAndDispose(this.orderList);
                this.orderList.AddRange(value);
            }
        }

        #region IOrderListEntity Members

        IOrderIdEntity[] IOrderListEntity.OrderList
        {
            get
            {
                // Returns the same array copy as the public property, typed as the interface's
                // element type.
                return this.OrderList;
            }
        }

        IPaginationEntity IOrderListEntity.Pagination
        {
            get
            {
                return this.PageInformation;
            }
        }
        #endregion
    }
}

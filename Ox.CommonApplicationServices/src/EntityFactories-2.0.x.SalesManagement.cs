/*
 * Supplies the order and quotation factories that EntityFactories hands out as shared instances
 * through OrderFactory and QuotationFactory. Each method calls a parameterless constructor and
 * returns the new object typed as its contract. Records for one order or quotation, such as its
 * lines, summaries, tax details and list forms, are therefore built separately and linked by the
 * caller. The V2 and original forms are distinct types here, and nothing in these factories
 * converts one into the other.
 */
using IxdeNia.Sys.Utils;

using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;


namespace Ox.CommonApplicationServices
{
    public static partial class EntityFactories
    {


        /// <summary>
        /// Creates order records: header, details, bundled lines, summaries, taxes and sources. The
        /// V2 variants sit beside the originals. Every call returns a new, unfilled instance.
        /// </summary>
        private sealed class InnerOrderFactory : AbstractEntityFactory<OrderEntity>, IOrderFactory
        {
            /// <summary>
            /// Header form of an order. No lines are passed to this constructor, so detail lines
            /// come from NewOrderDetailEntity and are attached by the caller.
            /// </summary>
            public IOrderEntity NewOrderEntity()
            {
                return new OrderEntity();
            }
            /// <summary>
            /// Built on its own rather than from an existing order, so moving a caller to V2 means
            /// calling this method instead.
            /// </summary>
            public IOrderV2Entity NewOrderV2Entity()
            {
                return new OrderV2Entity();
            }
            /// <summary>
            /// Validate form of an order, with no counterpart in the quotation factory.
            /// </summary>
            public IOrderValidateEntity NewOrderValidateEntity()
            {
                return new OrderValidateEntity();
            }
            /// <summary>
            /// Address and contact business objects come from this factory too, so order-building
            /// code needs only this one.
            /// </summary>
            public IAddressBO NewAddressBO()
            {
                return new AddressBO();
            }
            /// <summary>
            /// Each call yields its own contact object, so two contacts built for one order are
            /// never the same instance.
            /// </summary>
            public IContactBO NewContactBO()
            {
                return new ContactBO();
            }
            public IOrderSummaryEntity NewOrderSummaryEntity()
            {
                return new OrderSummaryEntity();
            }
            public IOrderIdEntity NewOrderIdEntity()
            {
                return new OrderIdEntity();
            }
            public IOrderDetailEntity NewOrderDetailEntity()
            {
                return new OrderDetailEntity();
            }
            /// <summary>
            /// Sits beside NewOrderDetailEntity. The two are built independently, and nothing here
            /// copies one into the other.
            /// </summary>
            public IOrderDetailV2Entity NewOrderDetailV2Entity()
            {
                return new OrderDetailV2Entity();
            }
            /// <summary>
            /// The bundled-line records here mirror those in the bundle factory, with integer
            /// quantities for the plain form and the V2 form beside it.
            /// </summary>
            public IOrderDetailBundledItemEntity NewOrderDetailBundledItemEntity()
            {
                return new OrderDetailBundledItemEntity();
            }
            public IOrderDetailBundledItemV2Entity NewOrderDetailBundledItemV2Entity()
            {
                return new OrderDetailBundledItemV2Entity();
            }
            public IOrderListEntity NewOrderListEntity()
            {
                return new OrderListEntity();
            }
            /// <summary>
            /// List of order ids. The quotation factory has no id-list counterpart.
            /// </summary>
            public IOrderIdListEntity NewOrderIdListEntity()
            {
                return new OrderIdListEntity();
            }
            public IOrderSummaryListEntity NewOrderSummaryListEntity()
            {
                return new OrderSummaryListEntity();
            }
            public IOrderTaxDetailEntity NewOrderTaxDetailEntity()
            {
                return new OrderTaxDetailEntity();
            }
            /// <summary>
            /// Like the other forms it takes no arguments, so any values the period needs are set
            /// by the caller afterwards.
            /// </summary>
            public IOrderPeriodEntity NewOrderPeriodEntity()
            {
                return new OrderPeriodEntity();
            }
            /// <summary>
            /// Same log record type that the order progress-state log factory builds.
            /// </summary>
            public IOrderProgressStateLogEntity NewOrderProgressStateLogEntity()
            {
                return new OrderProgressStateLogEntity();
            }

            /// <summary>
            /// Source record of an order, offered only by this factory.
            /// </summary>
            public IOrderSourceEntity NewOrderSourceEntity()
            {
                return new OrderSourceEntity();
            }
        }
        /// <summary>
        /// Creates quotation records and mirrors the order factory: base, summary, detail, bundled
        /// line and tax detail, plus V2 forms.
        /// </summary>
        private sealed class InnerQuotationFactory : AbstractEntityFactory<QuotationEntity>, IQuotationFactory
        {
            /// <summary>
            /// The quotation factory has no id list, period, validate, address, contact,
            /// progress-state log or source methods. Those exist only on the order factory.
            /// </summary>
            public IQuotationEntity NewQuotationEntity()
            {
                return new QuotationEntity();
            }

            /// <summary>
            /// Base form of a quotation, with no counterpart among the order methods.
            /// </summary>
            public IQuotationBaseEntity NewQuotationBaseEntity()
            {
                return new QuotationBaseEntity();
            }

            public IQuotationV2Entity NewQuotationV2Entity()
            {
                return new QuotationV2Entity();
            }

            public IQuotationSummaryEntity NewQuotationSummaryEntity()
            {
                return new QuotationSummaryEntity();
            }

            public IQuotationIdEntity NewQuotationIdEntity()
            {
                return new QuotationIdEntity();
            }

            public IQuotationDetailEntity NewQuotationDetailEntity()
            {
                return new QuotationDetailEntity();
            }

            /// <summary>
            /// Built on its own beside NewQuotationDetailEntity, and neither is created from the
            /// other here.
            /// </summary>
            public IQuotationDetailV2Entity NewQuotationDetailV2Entity()
            {
                return new QuotationDetailV2Entity();
            }

            public IQuotationDetailBundledItemEntity NewQuotationDetailBundledItemEntity()
            {
                return new QuotationDetailBundledItemEntity();
            }

            public IQuotationDetailBundledItemV2Entity NewQuotationDetailBundledItemV2Entity()
            {
                return new QuotationDetailBundledItemV2Entity();
            }

            public IQuotationListEntity NewQuotationListEntity()
            {
                return new QuotationListEntity();
            }

            public IQuotationSummaryListEntity NewQuotationSummaryListEntity()
            {
                return new QuotationSummaryListEntity();
            }

            public IQuotationTaxDetailEntity NewQuotationTaxDetailEntity()
            {
                return new QuotationTaxDetailEntity();
            }
        }
    }
}

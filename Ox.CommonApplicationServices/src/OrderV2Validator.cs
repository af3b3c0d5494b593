/*
 * Builds one shared, static list of checks for an IOrderV2Entity and hands it to the base
 * validator through ValidateHandlers. The list holds a payment status code check, three length
 * limits on the transport name, tracking number and tracking URL, and the shared Valnetia id
 * check. Each check writes into the ResultService it is given. A length failure appends a
 * formatted message and sets StatusCode to Failed. An unaccepted payment status appends a message
 * and sets IsError instead.
 */
using System.Collections.Generic;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Contracts;
namespace Ox.CommonApplicationServices
{
    internal sealed class OrderV2Validator : AbstractServiceValidatorBase<IOrderV2Entity>
    {
        private const int cst_OrderNameLength = 100;
        /// <summary>
        /// Length limits, counted in characters. The checks use a strict greater-than, so a
        /// transport name of exactly 30 characters passes and one of 31 fails.
        /// </summary>
        private const int cst_OrderTransportName = 30;
        private const int cst_OrderTrackingNumber = 32;
        private const int cst_OrderTrackingUrl = 2048;
        protected override EntityValidateHandlers<IOrderV2Entity> ValidateHandlers
        {
            get
            {
                return handlers;
            }
        }

        /// <summary>
        /// Built once by init() when the type is initialized, and then returned to every instance
        /// through ValidateHandlers.
        /// </summary>
        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderV2Entity> handlers = init();

        /// <summary>
        /// Handlers are added in this order: payment status, the three length checks, then the
        /// Valnetia id check.
        /// </summary>
        private static Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderV2Entity> init()
        {
            Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderV2Entity> entityValidateHandlers = new Ox.Sys.OxServices.EntityValidateHandlers<Ox.CommonApplicationServices.Contracts.IOrderV2Entity>();
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderV2Entity, Ox.Sys.OxServices.ResultService>(ValidatePaymentStatus));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderV2Entity, Ox.Sys.OxServices.ResultService>(ValidateTransportName));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderV2Entity, Ox.Sys.OxServices.ResultService>(ValidateTrackingNumber));
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderV2Entity, Ox.Sys.OxServices.ResultService>(ValidateTrackingUrl));
            // The shared Valnetia id check is applied to every order, as a generic helper over the
            // entity type.
            entityValidateHandlers.Add(new Ox.Sys.OxServices.ValidateHandler<Ox.CommonApplicationServices.Contracts.IOrderV2Entity, Ox.Sys.OxServices.ResultService>(Ox.Sys.OxServices.Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId<Ox.CommonApplicationServices.Contracts.IOrderV2Entity>));
            return entityValidateHandlers;
        }

        /// <summary>
        /// Null and empty names are skipped. The property is reached through the IOrderBaseEntity
        /// cast. On failure, the message is formatted with the name itself and the limit of 30.
        /// </summary>
        private static void ValidateTransportName(IOrderV2Entity Order, ResultService result)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(((IOrderBaseEntity)Order).TransportName) && ((IOrderBaseEntity)Order).TransportName.Length > cst_OrderTransportName)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.TransportNameTooLong, ((IOrderBaseEntity)Order).TransportName, cst_OrderTransportName));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Same pattern as the transport name. An empty tracking number passes, while a
        /// 33-character one fails against the limit of 32.
        /// </summary>
        private static void ValidateTrackingNumber(IOrderV2Entity Order, ResultService result)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(((IOrderBaseEntity)Order).TrackingNumber) && ((IOrderBaseEntity)Order).TrackingNumber.Length > cst_OrderTrackingNumber)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.TrackingNumberTooLong, ((IOrderBaseEntity)Order).TrackingNumber, cst_OrderTrackingNumber));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// Same pattern with the 2048-character limit. A missing URL passes.
        /// </summary>
        private static void ValidateTrackingUrl(IOrderV2Entity Order, ResultService result)
        {
            if (!IxdeNia.Sys.Utils.STRUtils.IsNullOrEmpty(((IOrderBaseEntity)Order).TrackingUrl) && ((IOrderBaseEntity)Order).TrackingUrl.Length > cst_OrderTrackingUrl)
            {
                result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.TrackingUrlTooLong, ((IOrderBaseEntity)Order).TrackingUrl, cst_OrderTrackingUrl));
                result.StatusCode = StatusCode.Failed;
            }
        }

        /// <summary>
        /// A null code passes untouched. Only 0, 14, 20, 30 and 40 are accepted, so a value such as
        /// 15 falls to default. The default branch marks the result with IsError rather than
        /// StatusCode.Failed.
        /// </summary>
        private static void ValidatePaymentStatus(IOrderV2Entity Order, ResultService result)
        {
            if ((((IOrderSummaryEntity)Order).PaymentStatusCode).HasValue)
            {
                switch (((IOrderSummaryEntity)Order).PaymentStatusCode.GetValueOrDefault())
                {
                    case 0:
                    case 14:
                    case 20:
                    case 30:
                    case 40:
                        {
                            break;
                        }
                    default:
                        {
                            result.AppendLine(IxdeNia.Sys.Utils.STRUtils.Format(Ox.CommonApplicationServices.Resources.SR.InvalidPaymentStatusID));
                            result.IsError = true;
                            break;
                        }
                }
            }
        }
    }
}

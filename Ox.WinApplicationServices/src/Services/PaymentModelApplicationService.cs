/*
 * Creates or refreshes one payment-model row for each payment method seen on an order.
 * UpdateFromOrderEntity is the entry point. It looks the row up with SelectPaymentModel, then
 * either copies the order's fields onto it with CopyOrderEntityToDataPaymentModel and calls
 * Update, or hands off to AddPaymentModel, which builds a new row through the same copy method.
 * The write runs inside a session on the identity, which is ended or aborted depending on the
 * result. Each method obtains its own PaymentModelCRUDService from InnerServicesHelper and
 * releases it before returning.
 */
namespace Ox.WinApplicationServices.Services
{
    using Ox.CommonApplicationServices.Contracts;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.WinApplicationServices.Helpers;
    using Ox.WinCRUDServices;
    using Ox.WinCRUDServices.Services;
    using System.Collections.Generic;

    /// <summary>
    /// Keeps the PaymentModel table in step with the payment methods of downloaded orders, the
    /// same way PaymentTypeApplicationService does for PaymentType.
    /// </summary>
    public class PaymentModelApplicationService : WinApplicationServices
    {
        /// <summary>
        /// ValnetiaId is overwritten only when the order has a PaymentMethodID. Name is always
        /// replaced.
        /// </summary>
        public void CopyOrderEntityToDataPaymentModel(DataPaymentModel dataPaymentModel, IOrderV2Entity orderEntity)
        {
            // With no PaymentMethodID the model keeps its current ValnetiaId: a new one keeps what
            // NewDataPaymentModel gave it, and an existing one keeps the ID it was found by.
            if (orderEntity.PaymentMethodID.HasValue)
            {
                dataPaymentModel.ValnetiaId = orderEntity.PaymentMethodID.Value;
            }
            dataPaymentModel.Name = orderEntity.PaymentMethodName;
        }

        public IDataResult<int> AddPaymentModel(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            // Taken before try, so finally runs only once a service exists; FreeService then runs
            // whether Add returns or throws.
            PaymentModelCRUDService service = InnerServicesHelper.PaymentModelCRUDService();
            try
            {
                // The cast throws InvalidCastException if NewDataPaymentModel returns any other
                // IDataPaymentModel implementation.
                DataPaymentModel dataPaymentModel = (DataPaymentModel) service.NewDataPaymentModel(identity);
                this.CopyOrderEntityToDataPaymentModel(dataPaymentModel, orderEntity);
                ValnetiaIdResult result = new ValnetiaIdResult();
                IDataResult<int> result2 = service.Add(dataPaymentModel);
                // As for payment types, the identity's error state decides the outcome.
                if (result2.IsError || WinApplicationServices.IsError(identity))
                {
                    // A CRUD error is reported in preference to the identity's error; in both
                    // cases Data is -1 as the no-row marker.
                    result.SetResult(result2.IsError ? result2 : WinApplicationServices.Result(identity));
                    result.Data = -1;
                }
                else
                {
                    // On success Data is whatever service.Add put in its own Data.
                    result.Data = result2.Data;
                }
                return result;
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        /// <summary>
        /// Looks the payment model up by its ValnetiaID; a negative ID also requires the name to
        /// match.
        /// </summary>
        public IDataPaymentModel SelectPaymentModel(IWSIdentity identity, int? paymentMethodID, string paymentMethodName)
        {
            using (PaymentModelCRUDService service = InnerServicesHelper.PaymentModelCRUDService())
            {
                using (ITCEqualExpression expression = new ITCEqualExpression("ValnetiaID", paymentMethodID))
                {
                    using (ITCEqualExpression expression2 = new ITCEqualExpression("Name", paymentMethodName))
                    {
                        ITCAndJunction junction = new ITCAndJunction();
                        junction.Add(expression);
                        junction.Add(expression2);
                        // Non-negative or missing IDs match on ValnetiaID alone; only negative
                        // ones also need the name. For example, ID 7 selects by ValnetiaID = 7
                        // whatever the name. ID -2 with name Card selects by ValnetiaID = -2 and
                        // Name = Card. A null ID goes through the single-expression branch with a
                        // null ValnetiaID value. The junction is built on every call but used only
                        // in the negative case.
                        IList<IDataPaymentModel> list = (!paymentMethodID.HasValue || (paymentMethodID.GetValueOrDefault() >= 0)) ? service.Select(identity, expression) : service.Select(identity, junction);
                        // If several rows match, the first one in the returned list is used and
                        // the rest are ignored.
                        if (CollectionUtils.IsElementListe(list))
                        {
                            return list[0];
                        }
                    }
                }
            }
            // Null means no match, which UpdateFromOrderEntity takes as the cue to add a new row.
            return null;
        }

        /// <summary>
        /// Updates the order's payment model or adds it, each in its own session; Data is 1 on
        /// success.
        /// </summary>
        public IDataResult<int> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            using (PaymentModelCRUDService service = InnerServicesHelper.PaymentModelCRUDService())
            {
                // Collects the outcome returned to the caller; its Data is set to 1 only on
                // success.
                DataResultService<int> service2 = new DataResultService<int>();
                // The lookup passes the order's ID and name and runs before StartSession, so it
                // happens outside the session.
                DataPaymentModel model = (DataPaymentModel) this.SelectPaymentModel(identity, orderEntity.PaymentMethodID, orderEntity.PaymentMethodName);
                WinApplicationServices.StartSession(identity, true);
                IDataResult<int> result;
                if (model != null)
                {
                    // When the order has an ID, the row was found by that ID, so ValnetiaId stays
                    // the same and the visible change is the Name taken from the order.
                    this.CopyOrderEntityToDataPaymentModel(model, orderEntity);
                    result = service.Update(model);
                }
                else
                {
                    result = this.AddPaymentModel(identity, orderEntity);
                }
                // Only result.IsError is checked here. AddPaymentModel already folds the
                // identity's error state into its result, while the Update result is used as
                // returned.
                if (!result.IsError)
                {
                    WinApplicationServices.EndSession(identity);
                    service2.Data = 1;
                }
                else
                {
                    // The error is copied into service2 before the session is aborted, so the
                    // caller sees the failing call's result.
                    service2.SetResult(result);
                    WinApplicationServices.AbortSession(identity);
                }
                return service2;
            }
        }
    }
}

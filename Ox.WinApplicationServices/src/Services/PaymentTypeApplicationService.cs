/*
 * Keeps a payment-type table in step with incoming orders and with ERP mapping rules, working
 * through a PaymentTypeCRUDService obtained from InnerServicesHelper. Orders are matched to stored
 * payment types by method id and sometimes name, then either updated or added inside a session on
 * the caller's identity. Other methods update a few editable fields, delete a type only when no
 * unexported order uses it, clear the default flag, and fill in missing external names from the
 * default type. Services taken from the helper are handed back through
 * OxAbstractService.FreeService or disposed by a using block.
 */
namespace Ox.WinApplicationServices.Services
{
    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonCRUDServices.Contracts;
    using IxdeNia.Sys.ITCData.Data.Expression;
    using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data;
    using Ox.Sys.OxServices.Helpers;
    using Ox.WinApplicationServices.Helpers;
    using Ox.WinApplicationServices.Resources;
    using Ox.WinCRUDServices;
    using Ox.WinCRUDServices.Services;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Each public method gets its own CRUD service, so no state is shared between calls on an
    /// instance.
    /// </summary>
    public class PaymentTypeApplicationService : WinApplicationServices
    {
        /// <summary>
        /// ValnetiaId is overwritten only when the order has a PaymentMethodID, so an existing id
        /// survives an order without one. Name is always replaced, even with null.
        /// </summary>
        public void CopyOrderEntityToDataPaymentType(DataPaymentType dataPlugPaymentTypeEntity, IOrderV2Entity orderEntity)
        {
            if (orderEntity.PaymentMethodID.HasValue)
            {
                dataPlugPaymentTypeEntity.ValnetiaId = orderEntity.PaymentMethodID.Value;
            }
            dataPlugPaymentTypeEntity.Name = orderEntity.PaymentMethodName;
        }

        public IResult Update(IDataPaymentType dataPaymentType)
        {
            // The finally block frees this service on every exit, including the early return when
            // no row matches.
            PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService();
            try
            {
                using (ITCEqualExpression expression = new ITCEqualExpression("ID", dataPaymentType.Id))
                {
                    IList<IDataPaymentType> list = service.Select(expression);
                    // An unknown id is not an error: the caller gets an OK result with no messages
                    // and nothing is written.
                    if (list.Count <= 0)
                    {
                        return ResultServiceHelper.NewResultOK(new string[0]);
                    }
                    (list[0] as DataPaymentType).IsDefault = (dataPaymentType as DataPaymentType).IsDefault;
                    (list[0] as DataPaymentType).ExternalPaymentTypeName = (dataPaymentType as DataPaymentType).ExternalPaymentTypeName;
                    (list[0] as DataPaymentType).DoNotGenerateDownPayment = (dataPaymentType as DataPaymentType).DoNotGenerateDownPayment;
                    return service.Update(list[0] as DataPaymentType);
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        public IDataResult<int> AddPaymentType(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService();
            // The new entity is built from the identity first, and the order's values are copied
            // over it before the add.
            DataPaymentType dataPaymentTypeEntity = (DataPaymentType) service.NewDataPaymentType(identity);
            this.CopyOrderEntityToDataPaymentType(dataPaymentTypeEntity, orderEntity);
            ValnetiaIdResult result = new ValnetiaIdResult();
            IDataResult<int> result2 = new DataResultService<int>();
            result2 = service.Add(dataPaymentTypeEntity);
            // When the identity reports an error, its result is copied into the returned object
            // and Data is set to -1; otherwise Data carries the value returned by Add.
            if (result.IsError || WinApplicationServices.IsError(identity))
            {
                result.SetResult(WinApplicationServices.Result(identity));
                result.Data = -1;
            }
            else
            {
                result.Data = result2.Data;
            }
            // The service is freed here, after the add and before the result is returned.
            OxAbstractService.FreeService(service);
            return result;
        }

        public IDataPaymentType SelectPaymentType(IWSIdentity identity, int? paymentMethodID, string paymentMethodName)
        {
            using (PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService())
            {
                using (ITCEqualExpression expression = new ITCEqualExpression("ValnetiaID", paymentMethodID))
                {
                    using (ITCEqualExpression expression2 = new ITCEqualExpression("Name", paymentMethodName))
                    {
                        ITCAndJunction junction = new ITCAndJunction();
                        junction.Add(expression);
                        junction.Add(expression2);
                        // A missing or non-negative paymentMethodID is matched on ValnetiaID
                        // alone; only a negative ID also requires the name to match. A missing ID
                        // still looks up ValnetiaID against a null value.
                        IList<IDataPaymentType> list = (!paymentMethodID.HasValue || (paymentMethodID.GetValueOrDefault() >= 0)) ? service.Select(identity, expression) : service.Select(identity, junction);
                        // Only the first match is returned, so if several rows share a ValnetiaID
                        // the choice depends on the order Select returns them in; with no match
                        // the method falls through to null.
                        if (CollectionUtils.IsElementListe(list))
                        {
                            return list[0];
                        }
                    }
                }
            }
            return null;
        }

        public IDataResult<int> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            using (PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService())
            {
                DataResultService<int> service2 = new DataResultService<int>();
                // The lookup runs before any session is started, and a null result sends the order
                // down the add branch.
                DataPaymentType type = (DataPaymentType) this.SelectPaymentType(identity, orderEntity.PaymentMethodID, orderEntity.PaymentMethodName);
                if (type != null)
                {
                    // The update and its EndSession or AbortSession form one session, so a failed
                    // update is rolled back as a whole.
                    WinApplicationServices.StartSession(identity, true);
                    this.CopyOrderEntityToDataPaymentType(type, orderEntity);
                    IDataResult<int> result = service.Update(type);
                    if (!result.IsError)
                    {
                        WinApplicationServices.EndSession(identity);
                        // Data is 1 on success in both branches; on failure the result carries the
                        // inner error and Data is left unset.
                        service2.Data = 1;
                    }
                    else
                    {
                        service2.SetResult(result);
                        WinApplicationServices.AbortSession(identity);
                    }
                }
                else
                {
                    WinApplicationServices.StartSession(identity, true);
                    // AddPaymentType takes and frees its own CRUD service, so the service from the
                    // using block above is not used on this branch.
                    IDataResult<int> result2 = this.AddPaymentType(identity, orderEntity);
                    if (!result2.IsError)
                    {
                        WinApplicationServices.EndSession(identity);
                        service2.Data = 1;
                    }
                    else
                    {
                        service2.SetResult(result2);
                        WinApplicationServices.AbortSession(identity);
                    }
                }
                return service2;
            }
        }

        /// <summary>
        /// The blocking check looks at orders by PaymentTypeID, while the row deleted is the one
        /// whose key is id; the two parameters are used independently.
        /// </summary>
        public IDataResult<int> Delete(IWSIdentity identity, int id, int PaymentTypeID)
        {
            PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService();
            OrderCRUDService service2 = InnerServicesHelper.OrderCRUDService();
            try
            {
                IDataPaymentType dataPaymentType;
                using (ITCEqualExpression expression = new ITCEqualExpression("PaymentTypeID", PaymentTypeID))
                {
                    using (ITCNullExpression expression2 = new ITCNullExpression("ExportDate"))
                    {
                        // A blocking order is one that uses this payment type and has no
                        // ExportDate yet; already exported orders do not stop the delete.
                        ITCAndJunction junction = new ITCAndJunction();
                        junction.Add(expression);
                        junction.Add(expression2);
                        IList<IDataOrder> list = service2.Select(identity, junction);
                        if (list.Count > 0)
                        {
                            // The error message includes the number of blocking orders, for
                            // example 2 when two unexported orders still refer to the type.
                            return ResultServiceHelper.NewDataResultEmptyError_InvalidData<int>(new string[] { STRUtils.Format(SR.CantDeletePaymentType, new object[] { list.Count }) });
                        }
                    }
                }
                // A fresh entity with only Id set is enough for the delete, which is keyed on the
                // id.
                dataPaymentType = service.NewDataPaymentType(identity);
                dataPaymentType.Id = id;
                return service.Delete(dataPaymentType);
            }
            finally
            {
                OxAbstractService.FreeService(service);
                // Both services are freed in the finally, whether the method returns the blocking
                // error or the delete result.
                OxAbstractService.FreeService(service2);
            }
        }

        public IDataResult<int> UnCheckDefault(IWSIdentity identity)
        {
            PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService();
            try
            {
                using (ITCEqualExpression expression = new ITCEqualExpression("IsDefault", true))
                {
                    IList<IDataPaymentType> list = service.Select(identity, expression);
                    // Rows are updated one at a time with no session, so if the third of five
                    // updates fails, the first two stay cleared and the failing result is
                    // returned.
                    foreach (DataPaymentType type in list)
                    {
                        type.IsDefault = false;
                        IDataResult<int> result = service.Update(type);
                        if (result.IsError)
                        {
                            return result;
                        }
                    }
                    // Data 0 is returned on success even when no row was marked default.
                    return ResultServiceHelper.NewDataResultOk(0);
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        public IResult VerifyPaymentTypeMapping(IWSIdentity identity, string ERPName)
        {
            PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService();
            try
            {
                // A row counts as unmapped when its ExternalPaymentTypeName is null or empty and
                // DoNotGenerateDownPayment is not true. Rows excluded from down payments never
                // need a mapping.
                using (ITCAndJunction junction = new ITCAndJunction(new IITCCritere[] { new ITCOrJunction(new IITCCritere[] { new ITCNullExpression("ExternalPaymentTypeName"), new ITCEqualExpression("ExternalPaymentTypeName", "") }), new ITCDiffExpression("DoNotGenerateDownPayment", true) }))
                {
                    IList<IDataPaymentType> list = service.Select(identity, junction);
                    // With no unmapped rows the method skips everything and reaches the OK result
                    // after the finally.
                    if (list.Count > 0)
                    {
                        using (ITCEqualExpression expression = new ITCEqualExpression("IsDefault", true))
                        {
                            IList<IDataPaymentType> list3 = service.Select(identity, expression);
                            // Unmapped rows with no default to copy from produce an error holding
                            // the unmapped count and ERPName, and nothing is changed.
                            if (!CollectionUtils.IsElementListe(list3))
                            {
                                return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.PaymentTypeNotMapped, new object[] { list.Count, ERPName }), new object[0]);
                            }
                            // If several rows are marked default, the name comes from whichever
                            // one Select returns first.
                            string externalPaymentTypeName = (list3[0] as DataPaymentType).ExternalPaymentTypeName;
                            foreach (DataPaymentType type in list)
                            {
                                // For example, with three unmapped rows and a default whose
                                // external name is non-empty, all three receive that name and the
                                // later re-query returns zero rows.
                                type.ExternalPaymentTypeName = externalPaymentTypeName;
                                IDataResult<int> result = service.Update(type);
                                if (result.IsError)
                                {
                                    // A failing update stops the loop, and rows already updated
                                    // keep their new name.
                                    return result;
                                }
                            }
                            // The query is run again after the updates, because copying from a
                            // default whose own name is empty leaves those rows still unmapped. If
                            // rows remain, the check fails and reports how many are still unmapped.
                            list = service.Select(identity, junction);
                            if (list.Count == 0)
                            {
                                return ResultServiceHelper.FormatNewResultOK(new KeyValuePair<string, object[]>[0]);
                            }
                            return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.PaymentTypeNotMapped, new object[] { list.Count, ERPName }), new object[0]);
                        }
                    }
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
            // This OK result is reached only when the first query found no unmapped rows.
            return ResultServiceHelper.FormatNewResultOK(new KeyValuePair<string, object[]>[0]);
        }

        public IList<IDataPaymentType> SelectDataPaymentTypeList(IWSIdentity identity)
        {
            using (PaymentTypeCRUDService service = InnerServicesHelper.PaymentTypeCRUDService())
            {
                try
                {
                    // Select is called with no criteria, so no filter is applied to the rows it
                    // returns.
                    return service.Select(identity, null);
                }
                catch
                {
                    // Any exception is swallowed and turned into null, so callers must handle null
                    // as well as an empty list.
                    return null;
                }
            }
        }
    }
}

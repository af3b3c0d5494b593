/*
 * Wraps an order source type CRUD service, obtained from InnerServicesHelper, in view, delete,
 * update and add operations. Most methods release the service through
 * OxAbstractService.FreeService in a finally block. AddOrderSourceType releases it at the end of
 * the method instead. UpdateFromOrderEntity resolves a source type identifier from an order's type
 * and language. If no row with that ValnetiaID exists, it opens a session, adds one through
 * AddOrderSourceType, and ends the session on success or aborts it on failure.
 */
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxSecurity;
using Ox.WinApplicationServices.Helper;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;

namespace Ox.WinApplicationServices.Services
{
    public class OrderSourceTypeApplicationService : WinApplicationServices
    {
        private static void CopyDataOrderSourceTypeToOrderSourceTypeEntity(IDataOrderSourceType dataOrderSourceType, DataPlugOrderSourceTypeEntity OrderSourceType)
        {
            OrderSourceType.OxId = dataOrderSourceType.ValnetiaId;
            OrderSourceType.Name = dataOrderSourceType.Name;
            OrderSourceType.ExternalID = dataOrderSourceType.ExternalID;
            OrderSourceType.ExternalName = dataOrderSourceType.ExternalName;
        }

        /// <summary>
        /// Example: with SourceTypeID null, Language "fr" and sourceOrderID 42, ValnetiaId first
        /// becomes 0. Name becomes the type-0 name followed by " (fr)", and ValnetiaId is then
        /// replaced by 42. Without a language, sourceOrderID is ignored and the source type
        /// identifier is kept.
        /// </summary>
        public void CopyOrderEntityToDataOrderSourceType(DataOrderSourceType dataOrderSourceType, IOrderV2Entity orderEntity, int sourceOrderID)
        {
            // A missing source type (the entity reads Web, 0, as none) gives an identifier of zero
            // and Web's name.
            dataOrderSourceType.ValnetiaId = orderEntity.SourceTypeID.HasValue ? orderEntity.SourceTypeID.Value : 0;
            dataOrderSourceType.Name = InnerOrderHelper.GetSourceTypeName(orderEntity.SourceTypeID.GetValueOrDefault());

            if (!STRUtils.IsNullOrEmpty(orderEntity.Language))
            {
                dataOrderSourceType.Name = dataOrderSourceType.Name + " (" + orderEntity.Language + ")";
                dataOrderSourceType.ValnetiaId = sourceOrderID;
            }
        }

        /// <summary>
        /// Looks the row up by Id. On success it fills the caller's entity from the loaded record
        /// as a side effect and returns the raw select result; on error the entity is left
        /// untouched.
        /// </summary>
        public IDataResult<IDataOrderSourceType> View(DataPlugOrderSourceTypeEntity OrderSourceTypeEntity, IWSIdentity identity)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();

            try 
	        {
                var dataOrderSourceType = service.NewDataOrderSourceType(identity);

                dataOrderSourceType.Id = OrderSourceTypeEntity.Id;

                var result = service.Select(dataOrderSourceType);

                if (!result.IsError)
                {
                    // Assumes the CRUD service returns the concrete DataOrderSourceType; another
                    // implementation would fail this cast.
                    CopyDataOrderSourceTypeToOrderSourceTypeEntity((DataOrderSourceType)result.Data, OrderSourceTypeEntity);
                }

                return result;
            }
	        finally
	        {
		        OxAbstractService.FreeService(service);
	        }
        }

        /// <summary>
        /// A new record carrying only the given id is built and passed to the service's Delete.
        /// </summary>
        public IDataResult<int> Delete(int id, IWSIdentity identity)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();

            try
            {
                var dataOrderSourceType = service.NewDataOrderSourceType(identity);

                dataOrderSourceType.Id = id;

                return service.Delete(dataOrderSourceType);
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        /// <summary>
        /// Only ExternalID is taken from the argument; its other fields are ignored.
        /// </summary>
        public IResult Update(IDataOrderSourceType dataOrderSourceType)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();

            try
            {
                using (var critere = new ITCEqualExpression("ID", dataOrderSourceType.Id))
                {
                    var result = service.Select(critere);
                    // Only the first row found with that ID is updated. If no row matches, an OK
                    // result is returned without any write.
                    if (result.Count > 0)
                    {
                        result[0].ExternalID = dataOrderSourceType.ExternalID;
                        return service.Update(result[0]);
                    }
                    return ResultServiceHelper.NewResultOK();
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        /// <summary>
        /// Despite the name, the whole passed record is written through Update, not only its
        /// ExternalID.
        /// </summary>
        public IDataResult<int> UpdateExternalID(IDataOrderSourceType dataOrderSourceType)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();

            try
            {
                return service.Update(dataOrderSourceType);
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        /// <summary>
        /// The record is built from the order entity, with sourceOrderID used as ValnetiaId only
        /// when the order has a language, and then added.
        /// </summary>
        public IDataResult<int> AddOrderSourceType(IWSIdentity identity, IOrderV2Entity orderEntity, int sourceOrderID)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();
            var data = (DataOrderSourceType)service.NewDataOrderSourceType(identity);

            CopyOrderEntityToDataOrderSourceType(data, orderEntity, sourceOrderID);

            //Result
            var result = new ValnetiaIdResult();
            IDataResult<int> serviceResult = new DataResultService<int>();

            serviceResult = service.Add(data);

            // Failure is decided by the error state recorded for the identity. In that case the
            // identity's result is copied and Data is set to -1; otherwise Data carries the value
            // returned by the service's Add.
            if (result.IsError || WinApplicationServices.IsError(identity))
            {
                result.SetResult(WinApplicationServices.Result(identity));
                result.Data = -1;
            }
            else
                result.Data = serviceResult.Data;

            OxAbstractService.FreeService(service);
            return result;
        }

        /// <summary>
        /// Data is set to 1 only when a new source type row was added. An existing row leaves the
        /// result untouched, and a failed add copies the add's error into it.
        /// </summary>
        public IDataResult<int> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            var service = InnerServicesHelper.OrderSourceTypeCRUDService();

            try
            {
                var result = new DataResultService<int>();

                // The identifier returned here is used both as the ValnetiaID lookup key and as
                // the sourceOrderID passed to AddOrderSourceType, so an added row can later be
                // found by the same lookup.
                var orderSourceTypeID = service.GetOrderSourceType(orderEntity.SourceTypeID.HasValue ? orderEntity.SourceTypeID.Value : 0, orderEntity.Language);

                using (var critere = new ITCEqualExpression("ValnetiaID", orderSourceTypeID))
                {
                    var listeOrderSourceTypeByValnetiaIdAndLanguage = service.Select(identity, critere);

                    if (!CollectionUtils.IsElementListe(listeOrderSourceTypeByValnetiaIdAndLanguage))
                    {
                        // The session is opened only when a row has to be added; when a matching
                        // row already exists, no session is started.
                        StartSession(identity, true);

                        var addResult = AddOrderSourceType(identity, orderEntity, orderSourceTypeID);
                        if (!addResult.IsError)
                        {
                            // The session is ended only after a successful add; on failure the
                            // branch below aborts it instead.
                            EndSession(identity);
                            result.Data = 1;
                        }
                        else
                        {
                            result.SetResult(addResult);
                            AbortSession(identity);
                        }
                    }

                    return result;
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }
    }
}

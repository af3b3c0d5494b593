/*
 * Keeps a lookup table of payment method names in step with incoming orders, and lets callers read
 * or rewrite single entries. Each public method takes a MappingPaymentMethod CRUD service from
 * InnerServicesHelper and frees it through OxAbstractService.FreeService. UpdateFromOrderEntity
 * sends the order's payment method name through UpdateMappingPaymentMethod. That method finds a
 * row by Name and updates it, or inserts one through AddMappingPaymentMethod. Each write is
 * wrapped in its own StartSession/EndSession pair on the identity, with AbortSession when it
 * fails.
 */
using IxdeNia;
using Ox.Sys.MiroVan;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
    public class MappingPaymentMethodApplicationService : WinApplicationServices
    {
        #region CopyData	
        /// <summary>
        /// Only ExternalID and Name are copied across; the entity's Id is the key View looked up
        /// and stays as it is.
        /// </summary>
        private static void CopyDataMappingPaymentMethodToMappingPaymentMethodEntity(IDataMappingPaymentMethod dataMappingPaymentMethod, IDataPlugMappingPaymentMethodEntity MappingPaymentMethod)
        {
            MappingPaymentMethod.ExternalID = dataMappingPaymentMethod.ExternalID;
            MappingPaymentMethod.Name = dataMappingPaymentMethod.Name;
        }
        #endregion CopyData

        #region Methods of the service		
        #region View
        /// <summary>
         /// Method of the service
        /// </summary>
        /// <param name="MappingPaymentMethodEntity" type="Ox.WinApplicationServices.WinEntity.IDataPlugMappingPaymentMethodEntity"></param>
         /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
         public IDataResult<IDataMappingPaymentMethod> View(IDataPlugMappingPaymentMethodEntity MappingPaymentMethodEntity, IWSIdentity identity)
         {
             // The finally block frees the service on both the normal and the exception path.
             MappingPaymentMethodCRUDService pCRUDService = InnerServicesHelper.MappingPaymentMethodCRUDService();
             try
             {
                 // The select template is a fresh record carrying only the entity's Id.
                 IDataMappingPaymentMethod pDataMappingPaymentMethod = pCRUDService.NewDataMappingPaymentMethod(identity);
                 pDataMappingPaymentMethod.Id = MappingPaymentMethodEntity.Id;
                 IDataResult<IDataMappingPaymentMethod> pDataResultMappingPaymentMethod = pCRUDService.Select(pDataMappingPaymentMethod);

                 // When the select succeeds, the caller's entity is overwritten in place with the
                 // stored values; on error it is left as it was.
                 if (!pDataResultMappingPaymentMethod.IsError)
                 {
                     CopyDataMappingPaymentMethodToMappingPaymentMethodEntity((DataMappingPaymentMethod)pDataResultMappingPaymentMethod.Data, MappingPaymentMethodEntity);
                 }

                 // The select result is returned as is, so callers check IsError on it rather than
                 // on the entity.
                 return pDataResultMappingPaymentMethod;
             }
             finally
             {
                 OxAbstractService.FreeService(pCRUDService);
             }
         }

        #endregion View
        #region Update
        /// <summary>
        /// Method of the service
        /// </summary>
        /// <param name="dataMappingPaymentMethod" type="Ox.WinCRUDServices.IDataMappingPaymentMethod"></param>
         public IDataResult<int> UpdateExternalID(IDataMappingPaymentMethod dataMappingPaymentMethod)
         {
             MappingPaymentMethodCRUDService pCRUDService = InnerServicesHelper.MappingPaymentMethodCRUDService();
             try
             {
                 // Update receives the whole record; any field the caller changed, not only
                 // ExternalID, is written.
                 IDataResult<int> resultMethod = pCRUDService.Update(dataMappingPaymentMethod);

                 return resultMethod;
             }
             finally
             {
                 OxAbstractService.FreeService(pCRUDService);
             }
         }
         #endregion Update

        #region AddMappingPaymentMethod
        public IDataResult<int> AddMappingPaymentMethod(IWSIdentity identity, string payment)
        {
            MappingPaymentMethodCRUDService pCRUDService = InnerServicesHelper.MappingPaymentMethodCRUDService();

            // The inserted row carries just the payment name; other fields keep the factory
            // defaults.
            DataMappingPaymentMethod newDataMappingPaymentMethod = (DataMappingPaymentMethod)pCRUDService.NewDataMappingPaymentMethod(identity);
            newDataMappingPaymentMethod.Name = payment;

            ValnetiaIdResult pResult = new ValnetiaIdResult();
            IDataResult<int> insertResult = null;

            insertResult = pCRUDService.Add(newDataMappingPaymentMethod);
            // The outcome is taken from the error state held for the identity. On error, Data is
            // -1 and the identity's result is copied; otherwise Data is the value returned by Add.
            if (pResult.IsError || WinApplicationServices.IsError(identity))
            {
                pResult.SetResult(WinApplicationServices.Result(identity));
                pResult.Data = -1;
            }
            else
                pResult.Data = insertResult.Data;

            // The service is freed at the end of the method rather than in a finally block.
            OxAbstractService.FreeService(pCRUDService);
            return pResult;
        }
        #endregion AddMappingPaymentMethod

        #region  UpdateMappingPaymentMethod
        /// <summary>
        /// Inserts or updates one payment name keyed on Name, using the caller's CRUD service. It
        /// writes into the caller's out_Result, so the caller keeps ownership of both, and returns
        /// that same object.
        /// </summary>
        internal DataResultService<int> UpdateMappingPaymentMethod(MappingPaymentMethodCRUDService MappingPaymentMethodCRUDService, IWSIdentity identity, string payment, DataResultService<int> out_Result)
        {

            using (ITCEqualExpression critere = new ITCEqualExpression("Name", payment))
            {
                var liste = MappingPaymentMethodCRUDService.Select(identity, critere);

                // A match means only liste[0] is touched; further rows with the same Name are not
                // updated.
                if (CollectionUtils.IsElementListe(liste))
                {
                    DataMappingPaymentMethod dataMappingPaymentMethode = (DataMappingPaymentMethod)liste[0];
                    // The session opens just before the write; success ends it with EndSession and
                    // failure rolls it back with AbortSession.
                    StartSession(identity, true);
                    // The name is set to the value it was matched on, so the stored name stays the
                    // same.
                    dataMappingPaymentMethode.Name = payment;
                    IDataResult<int> resultUpdate = MappingPaymentMethodCRUDService.Update(dataMappingPaymentMethode);
                    if (!resultUpdate.IsError)
                    {
                        EndSession(identity);
                        out_Result.Data = 1;
                    }
                    else
                    {
                        out_Result.SetResult(resultUpdate);
                        AbortSession(identity);
                    }
                }
                else
                {
                    StartSession(identity, true);
                    // The add path goes through AddMappingPaymentMethod, which takes its own CRUD
                    // service inside this session.
                    IDataResult<int> resultAdd = this.AddMappingPaymentMethod(identity, payment);
                    if (!resultAdd.IsError)
                    {
                        EndSession(identity);

                        // Data is a success flag of 1 whichever path ran.
                        out_Result.Data = 1;
                    }
                    else
                    {
                        out_Result.SetResult(resultAdd);
                        AbortSession(identity);
                    }
                }
                return out_Result;
            }
        }

        #endregion


        #region  UpdateFromOrderEntity
        /// <summary>
         /// Method of the service
         /// </summary>
         public IDataResult<int> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            MappingPaymentMethodCRUDService MappingPaymentMethodCRUDService = InnerServicesHelper.MappingPaymentMethodCRUDService();
            try
            {
                // If the order has no payment method name, this result is returned without Data
                // being set.
                DataResultService<int> out_Result = new DataResultService<int>();
                
                // A null or empty name is skipped. For example, a name of "Card" already stored
                // leads to one update, and a new name leads to one insert.
                if (!STRUtils.IsNullOrEmpty(orderEntity.PaymentMethodName))
                    UpdateMappingPaymentMethod(MappingPaymentMethodCRUDService, identity, orderEntity.PaymentMethodName, out_Result);
                return out_Result;
            }
            finally
            {
                OxAbstractService.FreeService(MappingPaymentMethodCRUDService);
            }
        }

        #endregion

        #endregion Methods of the service
    }
}

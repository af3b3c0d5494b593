/*
 * Keeps a lookup table of country names in step with incoming orders, and lets callers read or
 * rewrite single entries. Each public method takes a MappingCountry CRUD service from
 * InnerServicesHelper and hands it back through OxAbstractService.FreeService.
 * UpdateFromOrderEntity runs the order's billing and shipping ISO codes through
 * UpdateMappingCountry. That method looks the code up by Name and either updates the matching row
 * or inserts one through AddMappingCountry. Each write runs inside its own StartSession/EndSession
 * pair on the identity, with AbortSession on failure.
 */
using IxdeNia;
using Ox.Sys.MiroVan;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Contracts;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
    public class MappingCountryApplicationService : WinApplicationServices
    {
        #region CopyData	
        /// <summary>
        /// Copies only ExternalID and Name onto the caller's entity; Id is left alone because View
        /// already used it as the lookup key.
        /// </summary>
        private static void CopyDataMappingCountryToMappingCountryEntity(IDataMappingCountry dataMappingCountry, IDataPlugMappingCountryEntity MappingCountry)
        {
            MappingCountry.ExternalID = dataMappingCountry.ExternalID;
            MappingCountry.Name = dataMappingCountry.Name;
        }
        #endregion CopyData

        #region Methods of the service		
        #region View
        /// <summary>
        /// Method of the service
        /// </summary>
        /// <param name="MappingCountryEntity" type="Ox.WinApplicationServices.Contracts.IDataPlugMappingCountryEntity"></param>
         /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
         public IDataResult<IDataMappingCountry> View(IDataPlugMappingCountryEntity MappingCountryEntity, IWSIdentity identity)
         {
             // The CRUD service is released in the finally block, so it is freed whether Select
             // returns or throws.
             MappingCountryCRUDService pCRUDService = InnerServicesHelper.MappingCountryCRUDService();
             try
             {
                 // A fresh record from the service acts as a query template: only Id is set before
                 // Select.
                 IDataMappingCountry pDataMappingCountry = pCRUDService.NewDataMappingCountry(identity);
                 pDataMappingCountry.Id = MappingCountryEntity.Id;
                 IDataResult<IDataMappingCountry> pDataResultMappingCountry = pCRUDService.Select(pDataMappingCountry);

                 // On success the fetched values are written back into the caller's
                 // MappingCountryEntity, so the argument is changed as a side effect; on error the
                 // entity keeps its old values.
                 if (!pDataResultMappingCountry.IsError)
                 {
                     CopyDataMappingCountryToMappingCountryEntity((DataMappingCountry)pDataResultMappingCountry.Data, MappingCountryEntity);
                 }

                 // The caller gets the raw select result, including its error details, not the
                 // updated entity.
                 return pDataResultMappingCountry;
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
        /// <param name="dataMappingCountry" type="Ox.WinCRUDServices.IDataMappingCountry"></param>
         public IDataResult<int> UpdateExternalID(IDataMappingCountry dataMappingCountry)
         {
             MappingCountryCRUDService pCRUDService = InnerServicesHelper.MappingCountryCRUDService();
             try
             {
                 // The whole record is passed to Update as given; nothing here limits the write to
                 // ExternalID.
                 IDataResult<int> resultMethod = pCRUDService.Update(dataMappingCountry);

                 return resultMethod;
             }
             finally
             {
                 OxAbstractService.FreeService(pCRUDService);
             }
         }

        #endregion Update

        #region AddMappingCountry
        public IDataResult<int> AddMappingCountry(IWSIdentity identity, string country)
        {
            MappingCountryCRUDService pCRUDService = InnerServicesHelper.MappingCountryCRUDService();

            // The new row gets only a Name; every other field keeps whatever the factory method
            // set.
            DataMappingCountry newDataMappingCountry = (DataMappingCountry)pCRUDService.NewDataMappingCountry(identity);
            newDataMappingCountry.Name = country;

            ValnetiaIdResult pResult = new ValnetiaIdResult();
            IDataResult<int> insertResult = null;

            insertResult = pCRUDService.Add(newDataMappingCountry);
            // Success or failure is read from the error state held for the identity. On error,
            // Data becomes -1 and the identity's result is copied in; otherwise Data carries the
            // value returned by Add.
            if (pResult.IsError || WinApplicationServices.IsError(identity))
            {
                pResult.SetResult(WinApplicationServices.Result(identity));
                pResult.Data = -1;
            }
            else
                pResult.Data = insertResult.Data;

            OxAbstractService.FreeService(pCRUDService);
            return pResult;
        }
        #endregion AddMappingCountry

        #region  UpdateMappingCountry
        /// <summary>
        /// Inserts or updates one country name keyed on Name. The caller supplies the CRUD service
        /// and the result object, so several calls can share both; the same out_Result is returned.
        /// </summary>
        internal DataResultService<int> UpdateMappingCountry(MappingCountryCRUDService mappingCountryCRUDService, IWSIdentity identity, string country, DataResultService<int> out_Result)
        {

            using (ITCEqualExpression critere = new ITCEqualExpression("Name", country))
            {
                var liste = mappingCountryCRUDService.Select(identity, critere);

                // When a row with this Name exists, only liste[0] is used and any further matches
                // are ignored.
                if (CollectionUtils.IsElementListe(liste))
                {
                    DataMappingCountry dataMappingCountry = (DataMappingCountry)liste[0];
                    // The session is opened just before the write, and each branch below closes it
                    // with EndSession on success or AbortSession on error.
                    StartSession(identity, true);
                    dataMappingCountry.Name = country;
                    // Name is set to the value it was matched on, so the stored name stays the
                    // same for the match.
                    IDataResult<int> resultUpdate = mappingCountryCRUDService.Update(dataMappingCountry);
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
                    // The insert goes through AddMappingCountry, which takes and frees its own
                    // CRUD service while this session is open.
                    IDataResult<int> resultAdd = this.AddMappingCountry(identity, country);
                    if (!resultAdd.IsError)
                    {
                        EndSession(identity);

                        // On success Data is set to 1, a flag rather than the new row's id.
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
            MappingCountryCRUDService mappingCountryCRUDService = InnerServicesHelper.MappingCountryCRUDService();
            try
            {
                // One result collects both calls below; if both codes are empty it is returned
                // without Data being set.
                DataResultService<int> out_Result = new DataResultService<int>();

                // Empty codes are skipped. For example, with billing "FR" and shipping "FR" on a
                // new table, the first call inserts "FR" and the second finds it and updates it.
                if (!STRUtils.IsNullOrEmpty(orderEntity.BillingCountryISOCode))
                    UpdateMappingCountry(mappingCountryCRUDService, identity, orderEntity.BillingCountryISOCode, out_Result);

                // The shipping call writes into the same out_Result, so its outcome is recorded on
                // top of the billing call's.
                if (!STRUtils.IsNullOrEmpty(orderEntity.ShippingCountryISOCode))
                    UpdateMappingCountry(mappingCountryCRUDService, identity, orderEntity.ShippingCountryISOCode, out_Result);

                return out_Result;
            }
            finally
            {
                OxAbstractService.FreeService(mappingCountryCRUDService);
            }
        }

        #endregion

        #endregion Methods of the service
    }
}

/*
 * Keeps a lookup table of language ISO codes in step with orders and products, and lets callers
 * read or rewrite single entries. Each public method takes a MappingLanguage CRUD service from
 * InnerServicesHelper and frees it through OxAbstractService.FreeService. UpdateFromOrderEntity
 * and UpdateFromProductEntity both go through the private UpdateMappingLanguage, which looks the
 * code up by Name and updates the match or inserts a new row through AddMappingLanguage. A
 * startSession flag decides whether that method opens and closes its own session on the identity
 * or runs inside one the caller already holds.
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
    public class MappingLanguageApplicationService : WinApplicationServices
    {
        #region CopyData	
        /// <summary>
        /// Copies ExternalID and Name into the caller's entity; Id stays as the key that View used
        /// for the lookup.
        /// </summary>
        private static void CopyDataMappingLanguageToMappingLanguageEntity(IDataMappingLanguage dataMappingLanguage, IDataPlugMappingLanguageEntity MappingLanguage)
        {
            MappingLanguage.ExternalID = dataMappingLanguage.ExternalID;
            MappingLanguage.Name = dataMappingLanguage.Name;
        }
        #endregion CopyData

        #region Methods of the service		
        #region View
        /// <summary>
         /// Method of the service
        /// </summary>
        /// <param name="MappingLanguageEntity" type="Ox.WinApplicationServices.Contracts.IDataPlugMappingLanguageEntity"></param>
         /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
         public IDataResult<IDataMappingLanguage> View(IDataPlugMappingLanguageEntity MappingLanguageEntity, IWSIdentity identity)
         {
             // Freed in finally, so the service is released even if Select throws.
             MappingLanguageCRUDService pCRUDService = InnerServicesHelper.MappingLanguageCRUDService();
             try
             {
                 // A new record from the service with only Id set serves as the select template.
                 IDataMappingLanguage pDataMappingLanguage = pCRUDService.NewDataMappingLanguage(identity);
                 pDataMappingLanguage.Id = MappingLanguageEntity.Id;
                 IDataResult<IDataMappingLanguage> pDataResultMappingLanguage = pCRUDService.Select(pDataMappingLanguage);

                 // On success the caller's entity is filled in place; on error it is left
                 // unchanged, and the error is visible only in the returned result.
                 if (!pDataResultMappingLanguage.IsError)
                 {
                     CopyDataMappingLanguageToMappingLanguageEntity((DataMappingLanguage)pDataResultMappingLanguage.Data, MappingLanguageEntity);
                 }

                 return pDataResultMappingLanguage;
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
        /// <param name="dataMappingLanguage" type="Ox.WinCRUDServices.IDataMappingLanguage"></param>
         public IDataResult<int> UpdateExternalID(IDataMappingLanguage dataMappingLanguage)
         {
             MappingLanguageCRUDService pCRUDService = InnerServicesHelper.MappingLanguageCRUDService();
             try
             {
                 // The full record goes to Update unchanged, so every field the caller set is
                 // written, not only ExternalID.
                 IDataResult<int> resultMethod = pCRUDService.Update(dataMappingLanguage);

                 return resultMethod;
             }
             finally
             {
                 OxAbstractService.FreeService(pCRUDService);
             }
         }

        #endregion Update

        #region AddMappingLanguage
        public IDataResult<int> AddMappingLanguage(IWSIdentity identity, string isoLanguageCode)
        {
            MappingLanguageCRUDService pCRUDService = InnerServicesHelper.MappingLanguageCRUDService();

            // Only Name is set on the new row; other fields keep their factory values.
            DataMappingLanguage newDataMappingLanguage = (DataMappingLanguage)pCRUDService.NewDataMappingLanguage(identity);
            newDataMappingLanguage.Name = isoLanguageCode;

            ValnetiaIdResult pResult = new ValnetiaIdResult();
            IDataResult<int> insertResult = null;

            insertResult = pCRUDService.Add(newDataMappingLanguage);
            // The outcome comes from the identity's error state. On error, Data becomes -1 and the
            // identity's result is copied; otherwise Data holds the value returned by Add.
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
        #endregion AddMappingLanguage

        #region  UpdateFromOrderEntity
        /// <summary>
        /// Method of the service
        /// </summary>
        public IDataResult<int> UpdateFromOrderEntity(IWSIdentity identity, IOrderV2Entity orderEntity)
        {
            // Orders always pass true, so each order update runs in its own session. Language is
            // passed as is, without the empty check the other mapping services apply.
            return UpdateMappingLanguage(identity, orderEntity.Language ,true);
        }

        #endregion

        #region Public Methods

        #region  UpdateFromProductEntity
        /// <summary>
        /// Method of the service
        /// </summary>
        public IDataResult<int> UpdateFromProductEntity(IWSIdentity identity, IProductEntity productEntity, bool startSession)
        {
            // Product updates let the caller choose. Passing false leaves session start, commit
            // and abort to a session the caller already opened.
            return UpdateMappingLanguage(identity, productEntity.ProductLanguage, startSession);
        }

        #endregion

        #endregion

        #region Privates Methods
        /// <summary>
        /// Looks the ISO code up by Name and updates or inserts it. It returns a new result whose
        /// Data is 1 on success or which carries the failing result's error otherwise. The CRUD
        /// service is local and freed in finally.
        /// </summary>
        private IDataResult<int> UpdateMappingLanguage(IWSIdentity identity, string languageIsoCode, bool startSession)
        {
            MappingLanguageCRUDService MappingLanguageCRUDService = InnerServicesHelper.MappingLanguageCRUDService();
            try
            {
                DataResultService<int> out_Result = new DataResultService<int>();
                // The equality criterion is disposed when the using block ends, after the select
                // has run.
                using (ITCEqualExpression critere = new ITCEqualExpression("Name", languageIsoCode))
                {
                    var liste = MappingLanguageCRUDService.Select(identity, critere);

                    // If rows match, only the first is updated and any other matches are ignored.
                    if (CollectionUtils.IsElementListe(liste))
                    {
                        DataMappingLanguage dataMappingLanguage = (DataMappingLanguage)liste[0];
                        // Each StartSession below is paired with EndSession on success or
                        // AbortSession on error, all guarded by the same flag, so a caller-owned
                        // session is never committed or rolled back here.
                        if (startSession)
                        {
                            StartSession(identity, true);
                        }
                        // Name is set to the value it was just matched on, so the stored name
                        // stays the same.
                        dataMappingLanguage.Name = languageIsoCode;
                        IDataResult<int> resultUpdate = MappingLanguageCRUDService.Update(dataMappingLanguage);
                        if (!resultUpdate.IsError)
                        {
                            if (startSession)
                            {
                                EndSession(identity);
                            }
                            out_Result.Data = 1;
                        }
                        else
                        {
                            out_Result.SetResult(resultUpdate);
                            if (startSession)
                            {
                                AbortSession(identity);
                            }
                        }
                    }
                    else
                    {
                        if (startSession)
                        {
                            StartSession(identity, true);
                        }
                        // AddMappingLanguage takes and frees its own CRUD service, separate from
                        // the one held by this method, while the session is open.
                        IDataResult<int> resultAdd = this.AddMappingLanguage(identity, languageIsoCode);
                        if (!resultAdd.IsError)
                        {
                            if (startSession)
                            {
                                EndSession(identity);
                            }

                            // Data 1 marks success only; it is not the id of the new row.
                            out_Result.Data = 1;
                        }
                        else
                        {
                            out_Result.SetResult(resultAdd);
                            if (startSession)
                            {
                                AbortSession(identity);
                            }
                        }
                    }
                    // For example, with startSession false and code "en" not yet present, the row
                    // is inserted, nothing is committed here, and Data is 1.
                    return out_Result;
                }
            }
            finally
            {
                OxAbstractService.FreeService(MappingLanguageCRUDService);
            }
        }
        #endregion

        #endregion Methods of the service
    }
}

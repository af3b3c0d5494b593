/*
 * Keeps a lookup table of personal titles in step with incoming orders, and lets callers read or
 * rewrite single entries. Each public method takes a MappingTitle CRUD service from
 * InnerServicesHelper and frees it through OxAbstractService.FreeService. UpdateFromOrderEntity
 * runs the billing and shipping titles through UpdateMappingTitle. That method looks the title up
 * by Name and updates the match, or inserts a row through AddMappingTitle. Each write is bracketed
 * by StartSession and EndSession on the identity, or AbortSession on error.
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
    public class MappingTitleApplicationService : WinApplicationServices
    {
        #region CopyData	
        /// <summary>
        /// Transfers ExternalID and Name; Id is untouched because View used it as the lookup key.
        /// </summary>
        private static void CopyDataMappingTitleToMappingTitleEntity(IDataMappingTitle dataMappingTitle, IDataPlugMappingTitleEntity MappingTitle)
        {
            MappingTitle.ExternalID = dataMappingTitle.ExternalID;
            MappingTitle.Name = dataMappingTitle.Name;
        }
        #endregion CopyData

        #region Methods of the service		
        #region View
        /// <summary>
         /// Method of the service
        /// </summary>
        /// <param name="MappingTitleEntity" type="Ox.WinApplicationServices.Contracts.IDataPlugMappingTitleEntity"></param>
         /// <param name="identity" type="Ox.Sys.OxSecurity.IWSIdentity"></param>
         public IDataResult<IDataMappingTitle> View(IDataPlugMappingTitleEntity MappingTitleEntity, IWSIdentity identity)
         {
             // Released in finally, so the CRUD service is freed even when Select throws.
             MappingTitleCRUDService pCRUDService = InnerServicesHelper.MappingTitleCRUDService();
             try
             {
                 // A new record with only Id set is the template that Select matches on.
                 IDataMappingTitle pDataMappingTitle = pCRUDService.NewDataMappingTitle(identity);
                 pDataMappingTitle.Id = MappingTitleEntity.Id;
                 IDataResult<IDataMappingTitle> pDataResultMappingTitle = pCRUDService.Select(pDataMappingTitle);

                 // A successful select fills the caller's entity in place; a failed one leaves it
                 // unchanged and reports the error through the returned result.
                 if (!pDataResultMappingTitle.IsError)
                 {
                     CopyDataMappingTitleToMappingTitleEntity((DataMappingTitle)pDataResultMappingTitle.Data, MappingTitleEntity);
                 }

                 return pDataResultMappingTitle;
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

         public IDataResult<int> UpdateExternalID(IDataMappingTitle dataMappingTitle)
         {
             MappingTitleCRUDService pCRUDService = InnerServicesHelper.MappingTitleCRUDService();
             try
             {
                 // The record is written in full as received, so fields other than ExternalID are
                 // saved too.
                 IDataResult<int> resultMethod = pCRUDService.Update(dataMappingTitle);

                 return resultMethod;
             }
             finally
             {
                 OxAbstractService.FreeService(pCRUDService);
             }
         }

        #endregion Update

        #region AddMappingTitle
        public IDataResult<int> AddMappingTitle(IWSIdentity identity, string title)
        {
            MappingTitleCRUDService pCRUDService = InnerServicesHelper.MappingTitleCRUDService();

            // Only the title text is set on the new row; the remaining fields keep the factory
            // defaults.
            DataMappingTitle newDataMappingTitle = (DataMappingTitle)pCRUDService.NewDataMappingTitle(identity);
            newDataMappingTitle.Name = title;

            ValnetiaIdResult pResult = new ValnetiaIdResult();
            IDataResult<int> insertResult = null;

            insertResult = pCRUDService.Add(newDataMappingTitle);
            // The result depends on the identity's error state. On error, Data is -1 and the
            // identity's result is copied in; otherwise Data is the value returned by Add.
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
        #endregion

        #region  UpdateMappingTitle
        /// <summary>
        /// Inserts or updates a title keyed on Name, sharing the caller's CRUD service and
        /// out_Result, and returns that same result object.
        /// </summary>
        internal DataResultService<int> UpdateMappingTitle(MappingTitleCRUDService mappingTitleCRUDService, IWSIdentity identity, string title, DataResultService<int> out_Result)
        {

            using (ITCEqualExpression critere = new ITCEqualExpression("Name", title))
            {
                var liste = mappingTitleCRUDService.Select(identity, critere);

                // Only the first matching row is updated when several share the Name.
                if (CollectionUtils.IsElementListe(liste))
                {
                    DataMappingTitle dataMappingTitle = (DataMappingTitle)liste[0];
                    // Every path after this call closes the session: EndSession when the write
                    // succeeds, AbortSession when it fails.
                    StartSession(identity, true);
                    // The name is set to the value it was matched on, so the stored name stays the
                    // same.
                    dataMappingTitle.Name = title;
                    IDataResult<int> resultUpdate = mappingTitleCRUDService.Update(dataMappingTitle);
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
                    // AddMappingTitle takes and frees its own CRUD service inside the open
                    // session.
                    IDataResult<int> resultAdd = this.AddMappingTitle(identity, title);
                    if (!resultAdd.IsError)
                    {
                        EndSession(identity);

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
            MappingTitleCRUDService mappingTitleCRUDService = InnerServicesHelper.MappingTitleCRUDService();
            try
            {
                // Both title calls below write into this one result; with no titles set it comes
                // back without Data being set.
                DataResultService<int> out_Result = new DataResultService<int>();

                // Empty titles are skipped. For example, billing "Mr" and shipping "Mrs" each get
                // their own lookup and their own insert or update.
                if (!STRUtils.IsNullOrEmpty(orderEntity.BillingTitle))
                    UpdateMappingTitle(mappingTitleCRUDService, identity, orderEntity.BillingTitle, out_Result);

                // The shipping call writes into the same out_Result after the billing call, so its
                // outcome is recorded on top of the billing one.
                if (!STRUtils.IsNullOrEmpty(orderEntity.ShippingTitle))
                    UpdateMappingTitle(mappingTitleCRUDService, identity, orderEntity.ShippingTitle, out_Result);

                return out_Result;
            }
            finally
            {
                OxAbstractService.FreeService(mappingTitleCRUDService);
            }
        }

        #endregion

        #endregion Methods of the service
    }
}

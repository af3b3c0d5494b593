/*
 * Keeps a process-wide cache of catalog access types, filled from the proxy service on first
 * request and reused until disposed.
 */
using System;

using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.CommonApplicationServices.Contracts;
using Ox.ProxyApplicationServices.Services;
using Ox.WinCRUDServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.WinApplicationServices.Resources;
namespace Ox.WinApplicationServices.Helpers
{
   public static class InnerCatalogRightAccessHelper
   {

       private static ICatalogAccessTypeEntity[] _CatalogAccessTypeList;

       public static ICatalogAccessTypeEntity[] CatalogAccessTypeList
       {
           get { return _CatalogAccessTypeList; }
       }


      /// <summary>
      /// Evaluates to "[-2147483648]", which is Int32.MinValue in brackets.
      /// </summary>
      public static string ResetAccessRight
      {
          get
          {
              return "[" + Int32.MinValue.ToString() + "]";
          }
      }

      public static void DisposeCatalogAccessTypeList()
      {
          ClassUtils.FreeAndNull(ref _CatalogAccessTypeList);
      }

      /// <summary>
      /// Returns OK from the cache when it is filled; passing dispose as true drops the cache and
      /// downloads again. The cache is replaced only on success, so after an error it stays null
      /// and the next call retries, and the downloaded result is returned either way.
      /// </summary>
      public static IResult GetValnetiaAccessRights(IWSIdentity identity,bool dispose=false)
      {
          if (dispose)
              DisposeCatalogAccessTypeList();
          if (CatalogAccessTypeList != null)
              return ResultServiceHelper.NewResultOK();
          else
          {

              IDataResult<ICatalogAccessTypeListEntity> result= DownloadCatalogAccessRights(identity);
              if (!result.IsError)
              {
                  _CatalogAccessTypeList = result.Data.CatalogAccessTypeList;
              }
              return result;
          }
      
      }

      /// <summary>
      /// A null payload or an empty access type list becomes a record-not-found error carrying the
      /// CatalogAccessRightsUndefined message, so GetValnetiaAccessRights never caches an empty
      /// list.
      /// </summary>
      public static IDataResult<ICatalogAccessTypeListEntity> DownloadCatalogAccessRights(IWSIdentity identity)
      {
          using (ProxyCatalogAccessRightsApplicationService service = new ProxyCatalogAccessRightsApplicationService())
          {
              IDataResult<ICatalogAccessTypeListEntity> serviceResult = service.CatalogAccessTypeGetList(identity);
              if (serviceResult.Data == null || serviceResult.Data.CatalogAccessTypeList.Length == 0)
              {

                  return ResultServiceHelper.NewDataResultEmptyError_RecordNotFound<ICatalogAccessTypeListEntity>(SR.CatalogAccessRightsUndefined);
              }
              else
                  return serviceResult;

          }
      }
   }
}

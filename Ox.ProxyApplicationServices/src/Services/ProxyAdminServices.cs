using System;
using Ox.Sys.OxServices;
using Ox.ProxyApplicationServices;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxSecurity;
using Ox.ProxyApplicationServices.Configuration;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
namespace Ox.ProxyApplicationServices.Services
{
    /// <summary>
    /// Registered so the factory returns this proxy when IAdminApplicationService is requested.
    /// </summary>
    [OxRegistryApplicationService(typeof(IAdminApplicationService))]
    class ProxyAdminServices 
    : BaseProxyApplicationService, IAdminApplicationService
    {
        /// <summary>
        /// ActivateRestrictedAdmin
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <returns>Operation status(atRestrictedAdminActivateID)</returns>
        public IDataResult<int> ActivateRestrictedAdmin(IWSIdentity identity)
        {
            // Each method forwards the identity to the remote web method of the same name; the
            // string must match the server's method name exactly.
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(this,
                                        "ActivateRestrictedAdmin",
                                        identity);
        }

        /// <summary>
        /// DeactivateRestrictedAdmin
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <returns>Operation status(atRestrictedAdminDeactivateID)</returns>
        public IDataResult<int> DeactivateRestrictedAdmin(IWSIdentity identity)
        {
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(this,
                                        "DeactivateRestrictedAdmin",
                                        identity);
        }

        /// <summary>
        /// GetRestrictedAdmin
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <returns>Restricted Admin status</returns>
        public IDataResult<int> GetRestrictedAdminStatus(IWSIdentity identity)
        {
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(this,
                                        "GetRestrictedAdminStatus",
                                        identity);
        }

        /// <summary>
        /// Returns the remote flag as an int rather than a bool, matching the other status calls.
        /// </summary>
        public IDataResult<int> IsDecimalQtyEnabled(IWSIdentity identity)
        {
            return
               InnerURLServices.CallWebMethodService<DataResultService<int>,
                       IValnetiaIdResult>(this,
                                       "IsDecimalQtyEnabled",
                                       identity);
        }

        /// <summary>
        /// SetDataPlugInfos
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="dataPlugInfosEntity">Data to be set</param>
        /// <returns>1 for success operation</returns>
        public IDataResult<int> SetDataPlugInfos(IWSIdentity identity,
                   IDataPlugInfosEntity dataPlugInfosEntity)
        {
            // The entity is sent as the request body; the result is the server's int status.
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IDataPlugInfosEntity>(this,
                                        "SetDataPlugInfos",
                                        identity,
                                        dataPlugInfosEntity);
        }

        /// <summary>
        /// GetDataPlugInfos
        /// </summary>
        /// <param name="identity">The identity</param>
        ///<returns>Perl script, Java script, DTD and extended attributes defined </returns>
        public IDataResult<IDataPlugInfosEntity> GetDataPlugInfos(IWSIdentity identity)
        {
            // The call deserializes into the concrete entity type, then CopyAndCast exposes it
            // through the interface the contract requires.
            return DataResultService<DataPlugInfosEntity>.CopyAndCast<DataPlugInfosEntity, IDataPlugInfosEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<DataPlugInfosEntity>,
                        IDataPlugInfosEntity>(this,
                                        "GetDataPlugInfos",
                                        identity,
                                        null)
                );
        }

        /// <summary>
        /// AddToEmailQueue
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="emaiQueueEntity">The e-email entity</param>
        /// <returns>EmailID</returns>
        public IDataResult<int> AddToEmailQueue(IWSIdentity identity, IEmailQueueEntity emaiQueueEntity)
        {
            // The returned int is the id assigned to the queued email.
            return
               InnerURLServices.CallWebMethodService<DataResultService<int>,
                       IEmailQueueEntity>(this,
                                       "AddToEmailQueue",
                                       identity,
                                       emaiQueueEntity);
        }

        /// <summary>
        /// Enable and disable call separate web methods; neither takes arguments beyond the
        /// identity.
        /// </summary>
        public IDataResult<int> DiscountRuleEnableStockID(IWSIdentity identity)
        {
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(this,
                                        "DiscountRuleEnableStockID",
                                        identity);
        }

        public IDataResult<int> DiscountRuleDisableStockID(IWSIdentity identity)
        {
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(this,
                                        "DiscountRuleDisableStockID",
                                        identity);
        }

        /// <summary>
        /// GetServerDate
        /// </summary>        
        /// <returns>server date value <see cref="DateTime"/></returns>
        public IDataResult<DateTime> GetServerDate()
        {
            // This proxy does not support this call; any caller gets an exception.
            throw new Exception("Method non implemented");
        }

        /// <summary>
        /// SetDataPlugOnlineInfos
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="dataPlugOnlineInfosEntity">Data to be set</param>
        /// <returns>1 for success operation</returns>
        public IDataResult<int> SetDataPlugOnlineInfos(IWSIdentity identity, IDataPlugOnlineInfosEntity dataPlugOnlineInfosEntity)
        {
            throw new Exception("Method non implemented");
        }

        /// <summary>
        /// GetDataPlugOnlineInfos
        /// </summary>
        /// <param name="identity">The identity</param>
        ///<returns>Perl script, Java script, DTD and extended attributes defined </returns>
        public IDataResult<IDataPlugOnlineInfosEntity> GetDataPlugOnlineInfos(IWSIdentity identity)
        {
            // Same pattern as GetDataPlugInfos: concrete type deserialized, then copied into the
            // interface result.
            return DataResultService<DataPlugOnlineInfosEntity>.CopyAndCast<DataPlugOnlineInfosEntity, IDataPlugOnlineInfosEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<DataPlugOnlineInfosEntity>,
                IDataPlugOnlineInfosEntity>(this, "GetDataPlugOnlineInfos", identity, null)
            );
        }

        /// <summary>
        /// IsDynamicImagesEnabled
        /// </summary>
        /// <param name="identity">The identity</param>
        ///<returns>Dynamic images enabled value</returns>
        public IDataResult<int> IsDynamicImagesEnabled(IWSIdentity identity)
        {
            return
                InnerURLServices.CallWebMethodService<DataResultService<int>,
                        IValnetiaIdResult>(
                                        this,
                                        "IsDynamicImagesEnabled",
                                        identity);
        }

        /// <summary>
        /// GetTaskQueueInfos
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="taskQueueEntity">The task queue entity</param>
        /// <returns>task queue data.</returns>
        public IDataResult<ITaskQueueEntity> GetTaskQueueInfos(IWSIdentity identity, 
            ITaskQueueEntity taskQueueEntity)
        {
            // The request entity selects which queue entry to read back.
            return DataResultService<TaskQueueEntity>.CopyAndCast<TaskQueueEntity, ITaskQueueEntity>(
                InnerURLServices.CallWebMethodService<DataResultService<TaskQueueEntity>, 
                    ITaskQueueEntity>(this, "GetTaskQueueInfos", identity, taskQueueEntity)
            );
        }

        /// <summary>
        /// Import a file encoded in base64
        /// </summary>
        /// <param name="identity">The identity</param>
        /// <param name="FileBytesEntity">The file entity</param>
        /// <returns>Imported file id.</returns>
		public IDataResult<int> FileImportFromStrBytes(IWSIdentity identity, IFileGalleryEntity FileBytesEntity)
        {
            throw new Exception("Method non implemented");   
        }


        /// <summary>
        /// Retrieves additional properties enabled for the current application.
        /// </summary>
        /// <param name="identity">The identity.</param>
		/// <param name="appProperties">Application to be queried.</param>
        /// <returns>The enabled properties.</returns>
		public IDataResult<IAppPropertiesEntity> GetAppProperties(IWSIdentity identity, IAppPropertiesEntity appProperties)
        {
            throw new Exception("Method non implemented");
        }
    }
}

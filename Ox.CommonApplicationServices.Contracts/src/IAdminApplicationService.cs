/*
 * Declares the admin web-service contract: restricted-admin activation and status, data-plug and
 * data-plug-online settings, feature flag checks, an email queue entry, task queue and app
 * property lookups, a file import and a server clock read. Every call returns an IDataResult, and
 * all but GetServerDate take the caller's IWSIdentity first. Calls named Activate, Deactivate,
 * Set, Add, Enable, Disable or Import are tagged MINIMUM_ACCESS. Most reads are tagged
 * BLOCKED_ACCESS, but GetAppProperties is tagged MINIMUM_ACCESS.
 */
using System;
using Ox.InternalConstants.Resources;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Contracts.Rules;
using Ox.Sys.OxServices.Entity.Services;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.Interfaces;

namespace Ox.CommonApplicationServices.Contracts
{
	#region IAdminApplicationService

    /// <summary>
    /// Registered with code 15 under AdminServices. The SOAP and REST URL attributes both pass
    /// _OxStaticProxySRProvider with that same name.
    /// </summary>
    [OxWSInfos(15, Name = "AdminServices", AllAccess = true)]
    [WSSOAPURL(typeof(_OxStaticProxySRProvider), null, "AdminServices")]
    [WSRESTURL(typeof(_OxStaticProxySRProvider), null, "AdminServices")]
    public interface IAdminApplicationService : IApplicationService, IITCService, IITCSyncClasse
    {
        #region Methods 

        #region RestrictedAdmin

        /// <summary>
        /// Activate and Deactivate take only the identity and return an int result.
        /// GetRestrictedAdminStatus is their read counterpart under BLOCKED_ACCESS.
        /// </summary>
        [OxWSMethodInfos(200411, PelraVosSRC.MINIMUM_ACCESS, Name = "ActivateRestrictedAdmin", AllAccess = true)]
        IDataResult<int> ActivateRestrictedAdmin(IWSIdentity identity);

        [OxWSMethodInfos(200421, PelraVosSRC.MINIMUM_ACCESS, Name = "DeactivateRestrictedAdmin", AllAccess = true)]
        IDataResult<int> DeactivateRestrictedAdmin(IWSIdentity identity);

        [OxWSMethodInfos(200410, PelraVosSRC.BLOCKED_ACCESS, Name = "GetRestrictedAdminStatus", AllAccess = true)]
        IDataResult<int> GetRestrictedAdminStatus(IWSIdentity identity);

        #endregion

        #region DataPlugInfos

        /// <summary>
        /// The setter takes the whole IDataPlugInfosEntity and reports an int, while
        /// GetDataPlugInfos returns the entity itself.
        /// </summary>
        [OxWSMethodInfos(200431, PelraVosSRC.MINIMUM_ACCESS, Name = "SetDataPlugInfos", AllAccess = true)]
        IDataResult<int> SetDataPlugInfos(IWSIdentity identity, IDataPlugInfosEntity dataPlugInfos);

        [OxWSMethodInfos(200420, PelraVosSRC.BLOCKED_ACCESS, Name = "GetDataPlugInfos", AllAccess = true)]
        IDataResult<IDataPlugInfosEntity> GetDataPlugInfos(IWSIdentity identity);

        #endregion

        #region Email

        /// <summary>
        /// The parameter is named emaiQueueEntity exactly as shown, and callers using named
        /// arguments must use that name.
        /// </summary>
        [OxWSMethodInfos(200441, PelraVosSRC.MINIMUM_ACCESS, Name = "AddToEmailQueue", AllAccess = true)]
        IDataResult<int> AddToEmailQueue(IWSIdentity identity, IEmailQueueEntity emaiQueueEntity);

        #endregion

        #region Products

        #region IsDecimalETAQtyEnabled

        /// <summary>
        /// Reports the flag as an int inside the result rather than as a bool.
        /// </summary>
        [OxWSMethodInfos(200430, PelraVosSRC.BLOCKED_ACCESS, Name = "IsDecimalQtyEnabled", AllAccess = true)]
        IDataResult<int> IsDecimalQtyEnabled(IWSIdentity identity);

        #endregion

        #region MaxStockOrder : Disable Max Check when Quantity is 0

        /// <summary>
        /// Unlike most calls here, this method and DiscountRuleDisableStockID leave AllAccess out
        /// of their attributes.
        /// </summary>
        [OxWSMethodInfos(200451, PelraVosSRC.MINIMUM_ACCESS, Name = "DiscountRuleEnableStockID")]
        IDataResult<int> DiscountRuleEnableStockID(IWSIdentity identity);

        [OxWSMethodInfos(200461, PelraVosSRC.MINIMUM_ACCESS, Name = "DiscountRuleDisableStockID")]
        IDataResult<int> DiscountRuleDisableStockID(IWSIdentity identity);

        #endregion

        #endregion

        #region Infras

        #region ServerDate

        /// <summary>
        /// This is the only call with no IWSIdentity parameter and no AllAccess flag, and its
        /// result wraps a DateTime.
        /// </summary>
        [OxWSMethodInfos(200440, PelraVosSRC.BLOCKED_ACCESS, Name = "GetServerDate")]
        IDataResult<DateTime> GetServerDate();

        #endregion

        #endregion

        #region DataPlugOnlineInfos

        /// <summary>
        /// Mirrors the DataPlugInfos pair but uses IDataPlugOnlineInfosEntity, and its parameter
        /// keeps the name dataPlugInfos.
        /// </summary>
        [OxWSMethodInfos(200471, PelraVosSRC.MINIMUM_ACCESS, Name = "SetDataPlugOnlineInfos", AllAccess = true)]
        IDataResult<int> SetDataPlugOnlineInfos(IWSIdentity identity, IDataPlugOnlineInfosEntity dataPlugInfos);

        [OxWSMethodInfos(200450, PelraVosSRC.BLOCKED_ACCESS, Name = "GetDataPlugOnlineInfos", AllAccess = true)]
        IDataResult<IDataPlugOnlineInfosEntity> GetDataPlugOnlineInfos(IWSIdentity identity);

        #endregion

        #region DynamicImages

        [OxWSMethodInfos(200460, PelraVosSRC.BLOCKED_ACCESS, Name = "IsDynamicImagesEnabled", AllAccess = true)]
        IDataResult<int> IsDynamicImagesEnabled(IWSIdentity identity);

        #endregion

        #region 

        /// <summary>
        /// Takes an ITaskQueueEntity as the request and returns an entity of the same type.
        /// </summary>
        [OxWSMethodInfos(200470, PelraVosSRC.BLOCKED_ACCESS, Name = "GetTaskQueueInfos", AllAccess = true)]
        IDataResult<ITaskQueueEntity> GetTaskQueueInfos(IWSIdentity identity, ITaskQueueEntity taskQueueEntity);

        #endregion

        #region FG

        /// <summary>
        /// Imports from an IFileGalleryEntity whose parameter name, FileBytesEntity, starts with a
        /// capital letter.
        /// </summary>
        [OxWSMethodInfos(200481, PelraVosSRC.MINIMUM_ACCESS, Name = "FileImportFromStrBytes", AllAccess = true)]
		IDataResult<int> FileImportFromStrBytes(IWSIdentity identity, IFileGalleryEntity FileBytesEntity);
			
		/// <summary>
		/// Takes and returns an IAppPropertiesEntity, and although it is a lookup it is tagged
		/// MINIMUM_ACCESS.
		/// </summary>
		[OxWSMethodInfos(200480, PelraVosSRC.MINIMUM_ACCESS, Name = "GetAppProperties", AllAccess = true)]
        IDataResult<IAppPropertiesEntity> GetAppProperties(IWSIdentity identity, IAppPropertiesEntity appProperties);

        #endregion 
		
        #endregion
    }

    #endregion
}

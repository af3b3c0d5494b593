/*
 * Static per-process state for the Excel connector: the current identity, an account record cached
 * from the server, and the view events and modules services taken from the app-domain proxy. It
 * also holds product and user field filters read from resource lists, SageFacturaPlus settings
 * with their schema templates, and the callback registry used by scripts. The account, the
 * SageFacturaPlus settings, the callback flag and the filter lists are filled once and kept for
 * the process. Only DataAccount and EnableDynamicImages take the shared lock; the other caches are
 * read and written without it.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Ox.CallBackLibrary;
using Ox.CommonApplicationServices;
using Ox.ExcelConnector.CallBackClass;
using Ox.ExcelConnector.Classes;
using Ox.ExcelConnector.Resources;
using IxdeNia.Sys.ITCData.Data.Expression;
using Valnetia.Framework.Script.Helper;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.OxDrawing;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Contract;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.Services;
using Ox.WinCRUDServices.Services;
using Ox.WinCRUDServices;
using System.Security.Permissions;
using OxConnectorEntity;
using System.IO;
using System.Collections.Specialized;
using System.Windows.Forms;
using OxConnectorEntity.CallBack;

namespace Ox.ExcelConnector.Helpers
{
    static class InnerServicesHelper
    {
        #region CallBack and SageFacturaPlus

        /// <summary>
        /// Lock shared by DataAccount and EnableDynamicImages, and entered by SetIdentityChanged
        /// through InternalStaticObjectShync.
        /// </summary>
        private static object internalStaticObjectShync = new Object();
        /// <summary>
        /// Cached account record behind DataAccount.
        /// </summary>
        private static IDataAccount dataAccount;
        public static readonly String NewFileFormatCst = "NewFileFormat";

        #region Champs readonly sérialisés pour la culture définie dans l'assembly
        /// <summary>
        /// Each field holds the NewFileFormat resource text for one culture, trimmed, lower-cased
        /// and stripped of spaces. The culture argument on each line, not the field name, decides
        /// which translation it holds. CompareDefaultNewFileFormatName tests against all four.
        /// </summary>
        private static string NewFileFormatFRCst = STRUtils.TrimToLowerInvariant(RessourceUtils.GetString(Ox.ExcelConnector.Resources.SR.ResourceManager, NewFileFormatCst, System.Globalization.CultureInfo.GetCultureInfo("fr")).Replace(" ", String.Empty));
        private static string NewFileFormatENCst = STRUtils.TrimToLowerInvariant(RessourceUtils.GetString(Ox.ExcelConnector.Resources.SR.ResourceManager, NewFileFormatCst, System.Globalization.CultureInfo.GetCultureInfo("it")).Replace(" ", String.Empty));
        private static string NewFileFormatITCst = STRUtils.TrimToLowerInvariant(RessourceUtils.GetString(Ox.ExcelConnector.Resources.SR.ResourceManager, NewFileFormatCst, System.Globalization.CultureInfo.GetCultureInfo("es")).Replace(" ", String.Empty));
        private static string NewFileFormatESCst = STRUtils.TrimToLowerInvariant(RessourceUtils.GetString(Ox.ExcelConnector.Resources.SR.ResourceManager, NewFileFormatCst, System.Globalization.CultureInfo.GetCultureInfo("en")).Replace(" ", String.Empty));
        #endregion

        /// <summary>
        /// Filled once during type initialisation from semicolon-separated resource strings.
        /// </summary>
        private static StringCollection _FilterUsers = GetFilterUsers();
        private static StringCollection _FilterProducts = GetFilterProducts();

        /// <summary>
        /// Loads lazily under the lock: it sets Id from the identity, then runs a select. On
        /// success the server record is cached. On failure the new object with only Id set stays
        /// cached, and later reads return it without retrying. Assigning null through the setter
        /// forces a reload on the next read.
        /// </summary>
        public static IDataAccount DataAccount
        {
            // Lit depuis le serveur
            get
            {
                lock (internalStaticObjectShync)
                {
                    if (dataAccount == null)
                    {
                        dataAccount = new DataAccount();
                        using (AccountCRUDService accountCRUDService = new AccountCRUDService())
                        {
                            dataAccount.Id = Identity.AccountId;
                            using (IDataResult<IDataAccount> result = accountCRUDService.Select(dataAccount))
                            {
                                if (!result.IsError) return dataAccount = result.ExtractData<IDataAccount>();
                            }
                        }
                    }
                    return dataAccount;
                }
            }
            set
            {
                lock (internalStaticObjectShync) dataAccount = value;
            }
        }

        public static Boolean EnableDynamicImages
        {
            get
            {
                // The lock is held during the server call, so this read and DataAccount wait on
                // each other.
                lock (internalStaticObjectShync)
                {
                    // This queries the server on every read and caches nothing. It
                    // returns false when the select fails.
                    IDataAccount queryAccount = new DataAccount();

                    using (AccountCRUDService accountCRUDService = new AccountCRUDService())
                    {
                        queryAccount.Id = Identity.AccountId;
                        IDataResult<IDataAccount> result = accountCRUDService.Select(queryAccount);
                        if (!result.IsError) return result.Data.EnableDynamicImages;
                    }
                    return false;
                }
            }
        }


        /// <summary>
        /// Creates the lock object with CompareExchange if it is null, so concurrent callers end up
        /// with the same instance.
        /// </summary>
        private static object InternalStaticObjectShync
        {
            get
            {
                if (internalStaticObjectShync == null)
                    Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
                return internalStaticObjectShync;
            }
        }

        public static IWSIdentity Identity
        {
            get
            {
                // Read from the security principal on every access; nothing is cached here.
                return Ox.Sys.OxSecurity.OxPrincipal.OxSecurityPrincipal.Principal.Identity;
            }
        }

        /// <summary>
        /// Mise à jour du principal (IWSIdentity) du plug-in.
        /// </summary>
        /// <param name="identity"></param>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        internal static void SetIdentityChanged(IWSIdentity identity)
        {
            // Enters the shared lock through InternalStaticObjectShync, which creates the lock
            // object first if it is null.
            lock (InternalStaticObjectShync)
            {
            }
        }

        public static Boolean IsDefinedSettingConnector
        {
            get
            {
                return false;
            }
        }

        public static IViewEventsService ViewEventsService
        {
            get
            {
                // Returns the service only when the root is a proxy service provider and the
                // current domain is not the entry app domain; otherwise it returns null. It is
                // resolved anew on each access, and callers in this assembly check for null.
                IOxProxyServiceProvider IProxyClient = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
                if (IProxyClient != null && !OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.IsEntryAppDomain)
                    return IProxyClient.GetServiceProvider().GetService(typeof(IViewEventsService), OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain) as IViewEventsService;
                else
                    return null;
            }
        }


        /// <summary>
        /// Retourne la liste des champs à filtrer en mode BA pour les produits
        /// </summary>
        /// <returns></returns>
        private static StringCollection GetFilterProducts()
        {
            // Split on ';'. Names in this list are hidden by ProductBrowsable.
            string[] champs = STRUtils.StringToArrayString(SR.ConnectorFilter_DataPlugProductEntity, ";");
            StringCollection collection = new StringCollection();
            collection.AddRange(champs);
            return collection;
        }

        /// <summary>
        /// Retourne la liste des champs à filtrer en mode BA pour les utilisateurs
        /// </summary>
        /// <returns></returns>
        private static StringCollection GetFilterUsers()
        {
            string[] champs = STRUtils.StringToArrayString(SR.ConnectorFilter_DataPlugUserEntity, ";");
            StringCollection collection = new StringCollection();
            collection.AddRange(champs);
            return collection;
        }

        /// <summary>
        /// Matching is on IdentifName and is case-sensitive, as StringCollection.Contains is.
        /// </summary>
        public static bool ProductBrowsable(IDescriptionMemberEntity descriptionMemberEntity)
        {
            return !_FilterProducts.Contains(descriptionMemberEntity.Infos.IdentifName);
        }

        /// <summary>
        /// Same check as ProductBrowsable, using the user filter list.
        /// </summary>
        public static bool UserBrowsable(IDescriptionMemberEntity descriptionMemberEntity)
        {
            return !_FilterUsers.Contains(descriptionMemberEntity.Infos.IdentifName);
        }


        public static bool SageFacturaPlusIsActive
        {
            get
            {
                // Matches any Spanish UI culture, neutral or specific such as
                // "es-ES". Reading this property may write the schema template
                // files to disk.
                if (System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "es")
                {
                    // Copie des modèles de schémas dans le répertoire général des schémas si les fichiers n'existent pas
                    if (!File.Exists(SageFacturaPlusSettings.OrderSchemaFile))
                        File.WriteAllBytes(SageFacturaPlusSettings.OrderSchemaFile, FilesResources.SageFacturaPlusOrderExportMapping);

                    if (!File.Exists(SageFacturaPlusSettings.UserSchemaFile))
                        File.WriteAllBytes(SageFacturaPlusSettings.UserSchemaFile, FilesResources.SageFacturaPlusUserExportMapping);

                    // An I/O failure while writing the templates is thrown from this getter.
                    return true;
                }
                else
                    return false;
            }
        }

        private static SageFacturaPlusSettings _sageFacturaPlusSettings = null;
        public static SageFacturaPlusSettings SageFacturaPlusSettings
        {
            get
            {
                // Reloaded when nothing is cached or when the cached AccountId differs from the
                // current identity's, for example after switching accounts.
                if (_sageFacturaPlusSettings == null || (Identity != null && _sageFacturaPlusSettings.AccountId != InnerServicesHelper.Identity.AccountId))
                    _sageFacturaPlusSettings = SageFacturaPlusSettings.Load(InnerServicesHelper.Identity.AccountId);
                return _sageFacturaPlusSettings;
            }
        }

        private static bool _useOpenScript;
        public static bool UseOpenScript
        {
            get
            {
                // True only when enabled through the setter, a script setting exists and the
                // callback library is initialised. Reading it may run that initialisation.
                return _useOpenScript && ScriptHelper.OpenScriptSetting != null && InitContextCallBack;
            }
            set { _useOpenScript = value; }
        }

        #region Script
        /// <summary>
        /// Retries initialisation when the flag is false. As shown, initContextCallBackLibrary
        /// always returns true, so the field initialiser already sets the flag during type
        /// initialisation.
        /// </summary>
        internal static bool InitContextCallBack { get { if (!initContextCallBack) initContextCallBack = initContextCallBackLibrary(); return initContextCallBack; } }
        private static bool initContextCallBack = initContextCallBackLibrary();
        public static void SetContextCallBackTransformationImage(OxTransformationImage transformationImage)
        {
            // Sets the transformation image on the ContextImageCallBack registered under the Excel
            // connector type; does nothing if none is registered.
            ContextImageCallBack contextImageCallBack = CachedContextCallBack.GetContextCallBack<ContextImageCallBack>(ExcelConnectorHelper.ExcelConnectorType);
            if (contextImageCallBack != null) contextImageCallBack.TransformationImage = transformationImage;
        }
        private static bool initContextCallBackLibrary()
        {
            // Sets up the registries, then registers one ContextImageCallBack keyed by
            // ExcelConnectorType.
            CachedContextCallBack.InitRegistries(new ContextCallBackLibrary());
            CachedContextCallBack.RegistryContextCallBack<ContextImageCallBack>(ExcelConnectorHelper.ExcelConnectorType, new ContextImageCallBack());
            return true;
        }
        #endregion

        public static bool CompareDefaultNewFileFormatName(String importFileFormatName)
        {
            // Normalises the name the same way as the stored values: " Ab C " becomes "abc". A
            // null argument throws on Replace.
            String importFileFormatNameToUpper = STRUtils.TrimToLowerInvariant(importFileFormatName.Replace(" ", String.Empty));
            return importFileFormatNameToUpper == NewFileFormatFRCst || importFileFormatNameToUpper == NewFileFormatENCst || importFileFormatNameToUpper == NewFileFormatITCst || importFileFormatNameToUpper == NewFileFormatESCst;
        }
        public static String GetAppIDName(string appId)
        {
            // Unlike ViewEventsService, this does not check for the entry app domain. It returns
            // null when either the proxy or the modules service is missing.
            IOxProxyServiceProvider IProxyClient = OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain.Root as IOxProxyServiceProvider;
            if (IProxyClient != null)
            {
                IModulesService modulesService = IProxyClient.GetServiceProvider().GetService(typeof(IModulesService)) as IModulesService;
                if (modulesService != null)
                    return modulesService.GetAppIDName(appId);
            }
            return null;
        }
        #endregion
    }
}

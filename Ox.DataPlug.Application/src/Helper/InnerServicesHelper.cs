/*
 * Keeps the application's process-wide account state in static fields and provides helpers that
 * read, save and act on it. At start-up InitAccount loads the stored account and calls
 * TokenIsValid. That method authenticates the token, takes a per-session process lock and saves
 * the returned account id and name. It then assigns the identity, whose setter reloads the module
 * set filtered by UI culture. Later calls such as ChangeLanguage, CheckTaskLogVolume and
 * InstallScripts read that identity and dataAccount, so both must be set first. A second group
 * installs script packs from zip files and records their versions in the per-account script
 * config, with UI hooks raised through static events.
 */
#region

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ox.CommonApplicationServices.Classes;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.Helper;
using Ox.CommonCRUDServices.Contracts.Services;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.DataPlug.Application.Services;
using Ox.DataPlug.Application.UI;
using Ox.ExcelConnector.Classes;
using IxdeNia.Sys.Config.SOA;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants.DataPlug;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Scheduling;
using Ox.WinApplicationServices.Contract;
using Ox.WinApplicationServices.Contracts;
using Misc = Ox.WinCRUDServices.Helpers.Misc;
using Ox.WinApplicationServices.Helpers;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using DordeVel;
using DordeVel.Helpers;
using DordeVel.UI;
using DordeVel.UI.CommonControls;
using Valnetia.Framework.Script;
using Valnetia.Framework.Script.Helper;

#endregion

namespace Ox.DataPlug.Application.Helper {
  /// <summary>
  /// Every member is static, so state set by one caller is seen by every other caller in the
  /// process. This includes dataAccount, the identity, the module set and the three image lists.
  /// </summary>
  internal static class InnerServicesHelper {
    /// <summary>
    /// Written under the shared lock through PathFile but read without it.
    /// </summary>
    private static string pathFile;
    /// <summary>
    /// Deepest folder nesting VerifyDirectoryDepth accepts before it shows a warning.
    /// </summary>
    public const int cst_DepthMax = 5;
    /// <summary>
    /// The four wildcard patterns here are the pieces that SearchPattern joins with ';'.
    /// </summary>
    public const string cst_jpg = "*.jpg";
    public const string cst_jpeg = "*.jpeg";
    public const string cst_gif = "*.gif";
    public const string cst_png = "*.png";
    /// <summary>
    /// Full path of the file CompareImagesSourceFiles is currently checking; each file overwrites
    /// it, so after a run it holds the last file handled.
    /// </summary>
    private static string fileName;
    /// <summary>
    /// Set only by TokenIsValid from the authentication reply, so it stays null until such a reply
    /// has been accepted.
    /// </summary>
    private static string accountName;

    #region ...

    /// <summary>
    /// When a handler is attached, processInstallationConnectorsOpenScript passes the zip install
    /// to it instead of calling ScriptHelper.InstallScripts directly.
    /// </summary>
    public static event SplashFormOpenScriptVisibleHandler SplashFormOpenScriptEvent;
    /// <summary>
    /// When true, ShowMessage returns Cancel without a dialog, TokenIsValid skips its warning and
    /// infos dialogs, and InitAccount returns an error instead of opening the account list.
    /// </summary>
    public static bool ServiceMode;
    private const string Cst_ProductCRUDService = "ProductCRUDService";

    /// <summary>
    /// Computed once when the type initializes; ProductsCRUDService passes it with the service key
    /// to locate the product service.
    /// </summary>
    private static string nameAssembly = _Init_NameThisAssembly();
    /// <summary>
    /// Template filled by ChangeLanguage: each {…} placeholder is replaced once per target table
    /// before the text is run as a write command.
    /// </summary>
    private const string UpdateLanguageQuery = "UPDATE {TargetTable} SET [Language] = '{TargetLanguage}' WHERE AccountsID={AccountId} AND {LanguageCriteria}";

    /// <summary>
    /// Replaced each time the identity setter runs; stays null until an identity has been set.
    /// </summary>
    private static IOxAccountModules modules = null;

    /// <summary>
    /// The three lists are only appended to by CompareImagesSourceFiles, so a caller must assign
    /// them through the properties before a comparison run.
    /// </summary>
    private static List<ImageFileList> newImageFiles;
    private static List<ImageFileList> updateImageFiles;
    private static List<ImageFileList> noModificationFiles;

    #endregion
    
    /// <summary>
    /// May return null before any identity has been set.
    /// </summary>
    public static IOxAccountModules Modules {
      get { return modules; }
    }

    /// <summary>
    /// Setting the identity also rebuilds the module list: it installs the identity on the
    /// principal, then queries the module service and keeps a culture-filtered subset.
    /// </summary>
    private static IWSIdentity identity {
      set {
        OxSecurityPrincipal.SetIdentity(value);
        // The previous module set is dropped before the status check, so a later failure does not
        // leave modules from an earlier account in place.
        ClassUtils.FreeAndNull(ref modules);
        // Modules are fetched only when the identity status is 200; for any other status no new
        // set is loaded here.
        if ((int)OxSecurityPrincipal.Principal.Identity.Status == 200) {
          using (IModuleInfoServices MuduleInfoServices = new ProxyModuleInfoServices()) {
            using (IDataResult<IOxAccountModules> dataResult = MuduleInfoServices.ModulesGet(OxSecurityPrincipal.Principal.Identity)) {
              if (!dataResult.IsError && (dataResult.Data != null)) {
                modules = dataResult.ExtractData();
                // Keyed by module Code so codes can be removed by name; ToDictionary throws if two
                // modules share a Code.
                Dictionary<string, IOxModuleInfo> ModuleInfoDictionary = modules.Modules.ToDictionary(m => m.Code, m => m);
                // The branches are chosen by UI culture. For 'en' three codes are removed, for
                // 'es' four and for 'it' five. Any other culture loses three codes.
                if (IsUKVersion()) {
                  if (ModuleInfoDictionary.ContainsKey("[ES-SAGE-MURANO]")) {
                    ModuleInfoDictionary.Remove("[ES-SAGE-MURANO]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-SAGE-I7]")) {
                    ModuleInfoDictionary.Remove("[FR-SAGE-I7]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-EBP-OL-PME]")) {
                    ModuleInfoDictionary.Remove("[FR-EBP-OL-PME]");
                  }
                }
                else if (IsESVersion()) {
                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-50]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-50]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-SAGE-I7]")) {
                    ModuleInfoDictionary.Remove("[FR-SAGE-I7]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-EBP-OL-PME]")) {
                    ModuleInfoDictionary.Remove("[FR-EBP-OL-PME]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-200]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-200]");
                  }
                }
                else if (IsITVersion()) {
                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-50]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-50]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[ES-SAGE-MURANO]")) {
                    ModuleInfoDictionary.Remove("[ES-SAGE-MURANO]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-SAGE-I7]")) {
                    ModuleInfoDictionary.Remove("[FR-SAGE-I7]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[FR-EBP-OL-PME]")) {
                    ModuleInfoDictionary.Remove("[FR-EBP-OL-PME]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-200]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-200]");
                  }
                }                
                else {
                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-50]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-50]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[ES-SAGE-MURANO]")) {
                    ModuleInfoDictionary.Remove("[ES-SAGE-MURANO]");
                  }

                  if (ModuleInfoDictionary.ContainsKey("[UK-SAGE-200]")) {
                    ModuleInfoDictionary.Remove("[UK-SAGE-200]");
                  }
                }

                // The remaining modules are wrapped in a new set tied to the identity just
                // assigned, replacing the unfiltered result.
                modules = new OxAccountModules(value, ModuleInfoDictionary.Values.ToArray());
                // Ensures LoadedConnectors is not null once a module load has succeeded.
                if (Settings.Default.LoadedConnectors == null) {
                  Settings.Default.LoadedConnectors = new StringCollection();
                }
              }
              else {
                // A failed or empty query yields an empty module set for the current identity
                // rather than leaving modules unset.
                modules = OxAccountModulesHelper.Empty(OxSecurityPrincipal.Principal.Identity);
              }
            }
          }
        }
      }
      // Reads the principal directly, so it reflects whatever OxSecurityPrincipal currently holds.
      get {
        return OxSecurityPrincipal.Principal.Identity;
      }
    }

    /// <summary>
    /// True when at least one connector link is registered or the runtime app domain has at least
    /// one entry loaded.
    /// </summary>
    public static bool NotifyIconEnabled() {
      return ((ConnectorManager.ConnectorLinkDictionnary != null) && (ConnectorManager.ConnectorLinkDictionnary.Count > 0)) || (OxRuntimeAppDomain.CurrentDomain.Count > 0);
    }

    /// <summary>
    /// Exact comparison with the neutral 'en' culture. A specific culture such as 'en-GB' is not
    /// equal to it, so in the identity setter it falls to the last branch.
    /// </summary>
    public static bool IsUKVersion() {
      return Thread.CurrentThread.CurrentUICulture.Equals(CultureInfo.GetCultureInfo("en"));
    }

    public static bool IsESVersion() {
      return Thread.CurrentThread.CurrentUICulture.Equals(CultureInfo.GetCultureInfo("es"));
    }

    public static bool IsITVersion() {
      return Thread.CurrentThread.CurrentUICulture.Equals(CultureInfo.GetCultureInfo("it"));
    }

    #region Object members ======================================================================================================
    /// <summary>
    /// Backing field for the lock object; created on first use by the property below.
    /// </summary>
    private static object internalStaticObjectShync;
    private static object InternalStaticObjectShync {
      get {
        if (internalStaticObjectShync == null) {
          // CompareExchange installs the new object only if the field is still null, so threads
          // racing on the first access all end up locking the same object.
          Interlocked.CompareExchange(ref internalStaticObjectShync, new object(), null);
        }
        return internalStaticObjectShync;
      }
    }

    /// <summary>
    /// Lazily loads the stored account under the shared lock on first access and caches it in
    /// dataAccount.
    /// </summary>
    public static IDataAccount DataAccount {
      get {
        lock (InternalStaticObjectShync) {
          if (dataAccount == null) {
            dataAccount = GetAccountData();
            if (dataAccount == null) {
              // When no stored account can be read, a fresh default DataAccount is cached, so this
              // property never returns null.
              dataAccount = new Ox.WinCRUDServices.DataAccount();
            }
          }
          return dataAccount;
        }
      }
    }

    /// <summary>
    /// The setter takes the shared lock; the getter returns the field directly.
    /// </summary>
    public static string PathFile {
      get { return pathFile; }
      set {
        lock (InternalStaticObjectShync) {
          pathFile = value;
        }
      }
    }

    public static string AccountName {
      get { return accountName; }
    }

    /// <summary>
    /// Appends a fixed host suffix to the account name; while accountName is still null the result
    /// is the suffix alone.
    /// </summary>
    public static string ValnetiaAccountName() {
      return accountName + ".valnetia.com";
    }

    public static string FileName {
      get { return fileName; }
    }

    public static List<ImageFileList> NewImageFiles {
      get { return newImageFiles; }
      set { newImageFiles = value; }
    }

    public static List<ImageFileList> UpdateImageFiles {
      get { return updateImageFiles; }
      set { updateImageFiles = value; }
    }

    public static List<ImageFileList> NoModificationFiles {
      get { return noModificationFiles; }
      set { noModificationFiles = value; }
    }

    private static IDataAccount dataAccount;

    /// <summary>
    /// One factory shared by TokenIsValid and AuthenticationIsValid to create their authentication
    /// proxies.
    /// </summary>
    private static OxFactoryProxyService factoryProxyService = new OxFactoryProxyService();

    public static IWSIdentity Identity {
      get { return identity; }
    }

    /// <summary>
    /// Key of the process lock taken by the last successful TokenIsValid call; it starts as a fixed
    /// key and is replaced by each new session key.
    /// </summary>
    private static string _LastLock = "{8BF3418B-2623-4729-BABC-BF36557FDBCF}";

    #endregion

    #region private static string _Init_NameThisAssembly()
    private static string _Init_NameThisAssembly() {
      return typeof(InnerServicesHelper).Assembly.GetName().Name;
    }
    #endregion

    /// <summary>
    /// Resolves the product service by this assembly's name and a fixed service key, then casts it;
    /// a service of another type makes the cast throw.
    /// </summary>
    public static IProductCRUDService ProductsCRUDService() {
      return (IProductCRUDService)ITCProxyFlagsService.Service(nameAssembly, Cst_ProductCRUDService);
    }

    #region public static int InstanceID()
    public static int InstanceID() {
      // par défaut si pas mode multi-instance, l'instance vaut 0 (l'identifiant de l'application est alors égal à l'identifiant de la session)
      if (DordeVel.OxApplication.CurrentApplication.ContextApplication.ContainsKey("INSTANCEID")) {
        // Scans the raw command-line arguments for the one naming INSTANCEID, because the context
        // only reports that the key exists.
        for (int i = 0; i < DordeVel.OxApplication.CurrentApplication.ContextApplication.Args.Length; i++) {
          if (DordeVel.OxApplication.CurrentApplication.ContextApplication.Args[i].ContainsIgnoreCase("INSTANCEID")) {
            // For an argument such as "INSTANCEID=3" the part after '=' is "3", so the method
            // returns 3.
            string[] _logArgs = DordeVel.OxApplication.CurrentApplication.ContextApplication.Args[i].StringToArrayString("=");
            if (_logArgs.Length > 1) {
              int newInstanceID = 0;
              try {
                newInstanceID = Convert.ToInt32(_logArgs[1]);
              }
              catch {
                // A value that does not parse as an integer is skipped, and the scan continues
                // with the next argument.
                continue;
              }
              return newInstanceID;
            }
          }
        }
      }
      return 0;
    }
    #endregion
    
    /// <summary>
    /// Authenticates the stored account token, locks the session and loads the identity. It returns
    /// the service reply, or an error when the password check, the lock or the infos dialog stops
    /// it.
    /// </summary>
    public static IResult TokenIsValid(IWin32Window owner, bool newAccount = false) {
      // dataAccount must already be loaded, for example by InitAccount. The password dialog
      // appears only outside tech mode, for an existing account with a stored password. Cancel
      // returns a bare error; a wrong entry returns WrongPassword.
      if ((!DataApplicationHelper.IsTechMode()) && (!newAccount) && !dataAccount.Password.IsNullOrEmptyOrWhiteSpace()) {
        using (PasswordForm frm = new PasswordForm()) {
          /* Un mot de passe est défini */
          if (frm.ShowDialog() == DialogResult.Cancel) {
            return ResultServiceHelper.NewError();
          }
          if (frm.GetPassword() != dataAccount.Password) {
            return ResultServiceHelper.NewError(SR.WrongPassword);
          }
        }
      }
      // Verrouillage de l'application pour éviter après la connection deux utilisateurs connectés sur le même serveur (firewall //pb socket)
      string sessionKey = dataAccount.Token.Copy(0, 100) + InstanceID();
      // The session key is the token's Copy(0, 100) text followed by the instance id. The process
      // lock is taken only for instance 0 or when multi-instance is off.
      if (InstanceID() == 0 || !DataApplicationHelper.MultiInstanceIsEnabled()) {
        // When this process already holds the key, no new lock is needed.
        if (!DordeVel.OxApplication.CurrentApplication.IsLock(sessionKey)) {
          // The key held from an earlier call is released first so the process keeps a single
          // session lock. If the new lock fails, the old key is locked again so the process does
          // not end up without a lock.
          bool isLockLastLock = DordeVel.OxApplication.CurrentApplication.IsLock(_LastLock);
          if (isLockLastLock) {
            DordeVel.OxApplication.CurrentApplication.UnLock(_LastLock);
          }
          IResult dataIResult = DordeVel.OxApplication.CurrentApplication.LockProcess(sessionKey);
          if (dataIResult.IsError) {
            if (isLockLastLock) {
              DordeVel.OxApplication.CurrentApplication.LockProcess(_LastLock);
            }
            // A 505 result carries the lock's error details and ends the method before any
            // authentication call.
            return ResultServiceHelper.NewDataResultEmpty<string>(505, 0, dataIResult.ErrorDetails);
          }
          ClassUtils.FreeAndNull(ref dataIResult);
          // Remembered so that the next call with a different token can release this lock before
          // taking its own.
          _LastLock = sessionKey;
        }
      }
      using (ProxyAuthenticationService proxy = factoryProxyService.NewService<ProxyAuthenticationService>(owner)) {
        // owner may be null, as CheckTokenIsValid passes; the cast then gives null, and the cursor
        // changes and error box are skipped. An owner that is not a Form makes the cast throw.
        Form frm = (Form)owner;
        WSCRUDIdentity dataPlugWSIdentity = new WSCRUDIdentity(dataAccount.Token);
        dataPlugWSIdentity.InstanceID = InstanceID();
        if (frm != null) {
          frm.Cursor = Cursors.WaitCursor;
        }
        try {

          DataResultService<string> result = proxy.Authentication(dataPlugWSIdentity);
          // A usable reply is not an error, has a status other than 600 and carries data such as
          // "42;shop". That example sets AccountId 42 and accountName "shop", and the stored name
          // becomes "shop" plus the host suffix.
          if ((!result.IsError) && (result.StatusCode != 600) && !result.Data.IsNullOrEmptyOrWhiteSpace()) {
            string[] Str = result.Data.StringToArrayString(";", StringSplitOptions.RemoveEmptyEntries);
            dataPlugWSIdentity.SetAccountId(Int32.Parse(Str[0]));
            accountName = Str[1];
            DataAccount.Name = ValnetiaAccountName();
            DataAccount.Id = dataPlugWSIdentity.AccountId;
            // Called with false, so after the stored row is selected only Token, Id and Name from
            // the in-memory account are written back along with it.
            SaveAccountData(false);
          }
          else if ((frm != null) && (result.StatusCode != 599)) {
            WFMessageBoxUtils.ShowTopMost(frm, result.ErrorDetails, frm.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }

          // The online check runs for every reply, even a failed one; its warning is shown only
          // outside service mode and when the context has no EXTERNAL_STOP entry.
          IResult dataPlugOnline = CheckDataPlugOnlineHelper.IsDataPlugOnlineActive(dataPlugWSIdentity);
          if ((!ServiceMode) && (!DordeVel.OxApplication.CurrentApplication.ContextApplication.ContainsKey("EXTERNAL_STOP")) && (dataPlugOnline.IsWarning)) {
            Program.HideSplashForm();
            WFMessageBoxUtils.ShowTopMost(frm, dataPlugOnline.ErrorDetails, SR.ValnetiaDataPlug, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          }


          // Shown only when no tech key exists, there is no EXTERNAL_STOP and the app is not in
          // service mode, and only when the installed infos differ. Answering No returns a
          // 500/1002 result instead of the authentication reply.
          if (((!DataApplicationHelper.TechKeyExist()) && (!DordeVel.OxApplication.CurrentApplication.ContextApplication.ContainsKey("EXTERNAL_STOP"))) && !ServiceMode && (dataPlugWSIdentity != null) && CheckInstalledDataHelper.IsDataPlugInfosDifferent(dataPlugWSIdentity)) {
            Program.HideSplashForm();
            using (DataPlugInfosForm frmDP = new DataPlugInfosForm(DataAccount.Name)) {
              if (frmDP.ShowDialog(owner) == DialogResult.No) {
                return ResultServiceHelper.NewDataResultEmpty<string>(500, 1002, "");
              }
            }
          }

          // The raw authentication reply is returned even when it is an error, so callers must
          // check it themselves.
          return result;
        }
        finally {
          // Runs on every exit, including the early 1002 return and any exception from the calls
          // above, so the identity setter and its module reload always follow an authentication
          // attempt.
          if (dataPlugWSIdentity != null) {
            identity = dataPlugWSIdentity;
          }
          if (frm != null) {
            frm.Cursor = Cursors.Default;
          }
        }
      }
    }

    /// <summary>
    /// Creates a short-lived authentication proxy for the given sender and returns its GetToken
    /// reply for the key unchanged.
    /// </summary>
    public static IDataResult<string> AuthenticationIsValid(object sender, string authKey) {
      using (ProxyAuthenticationService proxy = factoryProxyService.NewService<ProxyAuthenticationService>(sender)) {
        return proxy.GetToken(authKey);
      }
    }

    /// <summary>
    /// Builds a ';'-joined pattern list; for example, Jpeg and Png selected with Gif off give
    /// "*.jpg;*.jpeg;*.png". With all three off the list is empty.
    /// </summary>
    public static string SearchPattern(bool Jpeg, bool Gif, bool Png) {
      List<string> param = new List<string>(4);
      if (Jpeg) {
        param.Add(cst_jpg);
        param.Add(cst_jpeg);
      }
      if (Gif) {
        param.Add(cst_gif);
      }
      if (Png) {
        param.Add(cst_png);
      }
      return param.ToArray().ArrayStringToString(';');
    }

    #region CompareImagesSourceFiles

    /// <summary>
    /// Classifies each source image as new, updated or unchanged using the image gallery service,
    /// appending it to the matching static list while reporting progress to the worker.
    /// </summary>
    internal static IDataResult<int> CompareImagesSourceFiles(IOxBackgroundWorker worker,
        FileInfo[] filesInfo, string sourceRefPath, string sourcePath, IDataPlugImageGalleryEntity dataImageGallery, string mainSuffixe) {
      IDataResult<int> dataResult = new DataResultService<int>();
      // When IsElementArray is false for the input, an empty result is returned and no list is
      // touched.
      if (!filesInfo.IsElementArray()) {
        return dataResult;
      }
      using (ImageGalleryApplicationService imageGalleryApplicationService = new ImageGalleryApplicationService()) {
        int i = 1;
        foreach (FileInfo fileInfo in filesInfo) {
          // Progress is the 1-based position of the file, so the worker must treat it as a count
          // rather than a percentage.
          worker.ReportProgress(i++);
          fileName = fileInfo.DirectoryName;
          // CompleteDirName is applied to the directory before the file name is appended, giving
          // the full path kept in FileName.
          fileName = DirUtils.CompleteDirName(FileName);
          fileName += fileInfo.Name;
          dataResult = imageGalleryApplicationService.CheckUpdateFile(Identity, fileInfo, sourceRefPath, mainSuffixe);
          ImageFileList imgFilelist = new ImageFileList(fileInfo, sourceRefPath, sourcePath);
          // The service's NewImage and UpdateImage flags come from the CheckUpdateFile call just
          // made, so they must be read before the next file is checked.
          if (imageGalleryApplicationService.NewImage) {
            newImageFiles.Add(imgFilelist);
          }
          else if (imageGalleryApplicationService.UpdateImage) {
            updateImageFiles.Add(imgFilelist);
          }
          else {
            noModificationFiles.Add(imgFilelist);
          }
          // The current file is classified before this check, so on an error or a cancel the lists
          // already include the file that stopped the run.
          if ((dataResult.IsError) || (worker.CancellationPending)) {
            return dataResult;
          }
        }
      }
      return dataResult;
    }
    #endregion

    /// <summary>
    /// Sets the Language column of the account's Products and ProductsExt rows from one value to
    /// another inside a single transaction.
    /// </summary>
    public static IResult ChangeLanguage(string sourceLanguage, LanguageEnum targetLanguage) {
      StringBuilder sb = new StringBuilder(UpdateLanguageQuery);
      StringBuilder sbExt = new StringBuilder(UpdateLanguageQuery);
      sb.Replace("{TargetTable}", "[Products]");
      sbExt.Replace("{TargetTable}", "[ProductsExt]");
      sb.Replace("{TargetLanguage}", targetLanguage.ToString());
      sbExt.Replace("{TargetLanguage}", targetLanguage.ToString());
      sb.Replace("{AccountId}", Identity.AccountId.ToString());
      sbExt.Replace("{AccountId}", Identity.AccountId.ToString());
      // An empty or null source matches rows whose Language is NULL or ''. Otherwise rows equal to
      // the given value are matched; for example "fr" gives [Language] ='fr'.
      if (String.IsNullOrEmpty(sourceLanguage)) {
        sb.Replace("{LanguageCriteria}", "( [Language] is NULL OR [Language] = '')");
        sbExt.Replace("{LanguageCriteria}", "( [Language] is NULL OR [Language] = '')");
      }
      else {
        // Single quotes are doubled so the value stays inside its SQL literal; "it's" becomes
        // 'it''s'.
        string escapedSourceLanguage = sourceLanguage.Replace("'", "''");
        sb.Replace("{LanguageCriteria}", String.Format("[Language] ='{0}'", escapedSourceLanguage));
        sbExt.Replace("{LanguageCriteria}", String.Format("[Language] ='{0}'", escapedSourceLanguage));
      }
      ITCManagerDriver manager = DataHelper.NewITCManagerDriver(null);
      using (ITCSQLCommande SQLCommande = new
        ITCSQLCommande(sb.ToString(), CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Ecriture)) {
        // Both updates share the transaction, so either both tables change or neither does.
        manager.StartTransaction();
        // Commit happens only when each statement changes at least one row. If Products changes
        // rows but ProductsExt changes none, the Products update is rolled back too.
        if (ITCManagerDriver.ExecuteNonQuery(manager, SQLCommande) != 0) {
          using (ITCSQLCommande SQLCommandeExt = new
        ITCSQLCommande(sbExt.ToString(), CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Ecriture)) {
            if (ITCManagerDriver.ExecuteNonQuery(manager, SQLCommandeExt) != 0) {
              manager.Transaction_Commit();
              return ResultServiceHelper.NewResultOK();
            }
          }
        }
      }
      // Reached when either update changed no rows; the transaction is rolled back and
      // ErrorUpdatingDatabase is returned.
      manager.Transaction_RollBack();
      return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
    }

    /// <summary>
    /// Shows a top-most warning when the folder is nested more than five levels deep as measured by
    /// DirUtils. It is skipped for an empty path or when activateSource is false.
    /// </summary>
    public static void VerifyDirectoryDepth(string captionText, string folderPath, bool activateSource = true) {
      if (activateSource && !folderPath.IsNullOrEmpty() &&
          DirUtils.GetDepthDirectory(folderPath) > cst_DepthMax) {
        WFMessageBoxUtils.ShowTopMost(SR.DirectoryDepthTooLong.Format(folderPath), captionText, MessageBoxButtons.OK,
            MessageBoxIcon.Warning);
      }
    }
    
    /// <summary>
    /// When the account asks for directory checks, files are rescanned for the passed identity
    /// first; the count then comes from Misc.ImagesCount for the current Identity.
    /// </summary>
    public static int ImagesToUpdateCount(IWSIdentity identity) {
      if (dataAccount.CheckDirectoriesImagesFiles) {
        using (DataSyncTablesService dataSyncTablesService = new DataSyncTablesService()) {
          dataSyncTablesService.CheckFiles(identity);
        }
      }
      return Misc.ImagesCount(Identity);
    }

    #region  public static IDataAccount GetAccountData()
    /// <summary>
    /// Reads the account row matching the cached dataAccount and returns it, or null when the
    /// select reports an error.
    /// </summary>
    public static IDataAccount GetAccountData() {
      using (AccountCRUDService accountCRUDService = new AccountCRUDService()) {
        using (IDataResult<IDataAccount> dataResult = accountCRUDService.Select(dataAccount)) {
          if (!dataResult.IsError) {
            // When the discount rules file feature is off in this application, a stored true flag
            // is reset to false and saved before the account is returned.
            if (!DataApplicationHelper.IsDiscountRulesFile()) {
              if (dataResult.Data.EnableDiscountRulesFile) {
                dataResult.Data.EnableDiscountRulesFile = false;
                accountCRUDService.Update(dataResult.Data);
              }
            }
            return dataResult.ExtractData();
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Looks up an account by its Name column.
    /// </summary>
    public static IDataAccount GetAccountData(string siteName) {
      using (AccountCRUDService accountCRUDService = new AccountCRUDService()) {
        using (ITCEqualExpression criter = new ITCEqualExpression("Name", siteName)) {
          IList<IDataAccount> _Accounts = accountCRUDService.Select(criter);
          // Only an exact single match is returned; zero or several matches both yield null.
          if (_Accounts.Count == 1) {
            return _Accounts[0];
          }
        }
      }
      return null;
    }

    #endregion

    /// <summary>
    /// Saves dataAccount, adding a new row when the select fails and updating the existing one
    /// otherwise. The returned result carries the select data with the add or update outcome set on
    /// it.
    /// </summary>
    public static IDataResult<IDataAccount> SaveAccountData(bool UpdateAll = true, bool? enableDynamicImages = null) {
      using (AccountCRUDService accountCRUDService = new AccountCRUDService()) {
        if (enableDynamicImages.HasValue) {
          // Applied before the snapshot so the new image flag is part of what gets saved.
          dataAccount.EnableDynamicImages = enableDynamicImages.Value;
        }
        // Snapshot of the in-memory values taken before the select, so those values can be
        // restored after it.
        IDataAccount _sourceDataAccount = (IDataAccount)((ICloneable)dataAccount).Clone();
        IDataResult<IDataAccount> dataResult = accountCRUDService.Select(dataAccount);
        // A failing select is treated as "no row yet"; the account is reset with Init and added.
        if (dataResult.IsError) {
          ((DataAccount)dataAccount).Init();
          IDataResult<int> dataresValue = accountCRUDService.Add(dataAccount);
          dataResult.SetResult(dataresValue);
        }
        else {
          // UpdateAll puts the whole snapshot back into dataAccount; otherwise only Token, Id and
          // Name come from the snapshot, and the other fields stay as dataAccount holds them after
          // the select.
          if (UpdateAll) {
            dataAccount = _sourceDataAccount;
          }
          else {
            dataAccount.Token = _sourceDataAccount.Token;
            dataAccount.Id = _sourceDataAccount.Id;
            dataAccount.Name = _sourceDataAccount.Name;
          }
          IDataResult<int> dataresValue = accountCRUDService.Update(dataAccount);
          dataResult.SetResult(dataresValue);
        }
        return dataResult;
      }
    }

    /// <summary>
    /// Counts account rows with no filter expression passed to the service.
    /// </summary>
    public static int CountAccountData() {
      using (AccountCRUDService accountCRUDService = new AccountCRUDService()) {
        return accountCRUDService.Count(null);
      }
    }

    /// <summary>
    /// Replaces the cached account and saves it with UpdateAll, so every in-memory field is
    /// written.
    /// </summary>
    public static void UpdateDataAccount(IDataAccount _dataAccount) {
      dataAccount = null;
      dataAccount = _dataAccount;
      SaveAccountData(true);
    }

    #region InitAccount

    /// <summary>
    /// Picks the start-up route from the number of stored accounts and the password state, then
    /// authenticates or shows the needed form. A "Cancel" warning is returned whenever the user
    /// backs out.
    /// </summary>
    public static IResult InitAccount(int countDataAccount, bool autoConnect, string siteIdentification) {
      // Reloads the cached account on every call, overriding anything cached earlier.
      dataAccount = GetAccountData();

      // cas où il n'existe qu'un compte et non protege par un mot de passe
      if ((countDataAccount == 1) && (dataAccount != null) && dataAccount.Password.IsNullOrEmptyOrWhiteSpace()) {
        /* On recupere le token en session */
        IResult result = CheckTokenIsValid();
        if (!result.IsOk) {
          // Status 503 lets the user retry through the welcome form. If the user does not cancel,
          // the start goes on as with a valid token; a cancel ends it, as the account list's does.
          if (result.StatusCode == 503) {
            if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.ErrorConnection) == DialogResult.Cancel) {
              return ResultServiceHelper.NewWarning("Cancel");
            }
          }
          else {
            return result;
          }
        }
        /* Chargement des connecteurs parametres actifs */
        return InnerServicesHelperQuickConnect.CheckConnectorConfigurationToLoad();
      }
      // cas où il n'existe plusieurs comptes ou un compte protege par un mot de passe
      if ((countDataAccount > 1) || ((dataAccount != null) && !dataAccount.Password.IsNullOrEmptyOrWhiteSpace())) {
        // With autoConnect the account is taken from siteIdentification instead of the list form;
        // if no single account matches, service mode stops with an error.
        if (autoConnect) {
          // Replaces the cached account with the one named by siteIdentification; null when the
          // name matches no account or several.
          dataAccount = GetAccountData(siteIdentification);
          if (dataAccount != null) {
            /* On recupere le token en session */
            IResult result = CheckTokenIsValid();
            if (!result.IsOk) {
              if (result.StatusCode == 503) {
                if (InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.ErrorConnection) == DialogResult.Cancel) {
                  return ResultServiceHelper.NewWarning("Cancel");
                }
              }
              else {
                return result;
              }
            }
            /* Chargement des connecteurs parametres actifs */
            return InnerServicesHelperQuickConnect.CheckConnectorConfigurationToLoad();
          }
          if (ServiceMode) {
            // Service mode cannot show the account list, so a missing or ambiguous site name ends
            // start-up here.
            return ResultServiceHelper.FormatNewError("Account: '{0}' can not be initialized...", siteIdentification);
          }
        }
        // Reached when autoConnect is off or the named account was not found outside service mode;
        // anything but OK from the list is treated as cancel.
        using (AccountListForm accountListForm = new AccountListForm(true)) {
          Program.HideSplashForm();
          if (accountListForm.ShowDialog() != DialogResult.OK) {
            return ResultServiceHelper.NewWarning("Cancel");
          }
        }
      }
      else {
        // Reached, for example, when the account count is 0, or when it is 1 but no account could
        // be loaded.
        InnerServicesHelperQuickConnect.ShowWelcomeForm(DataPlugQuickConnectStatesEnum.FirstConnection);
        // If the welcome form was cancelled (its close sets ModuleConfigurationCancel), the first
        // connection is treated as cancelled.
        if (DordeVel.OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates ==
            DataPlugQuickConnectStatesEnum.ModuleConfigurationCancel) {
          return ResultServiceHelper.NewWarning("Cancel");
        }
      }
      return ResultServiceHelper.NewResultOK();
    }

    /// <summary>
    /// Runs TokenIsValid without an owner form, then enables the scheduler with the account's
    /// ActiveScheduler setting when the token check did not fail and the app domain starts a
    /// scheduler.
    /// </summary>
    private static IResult CheckTokenIsValid() {
      IResult result = TokenIsValid(null);
      if (!result.IsError) {
        if (OxAppDomainManager.CurrentAppDomainContext.StartScheduler) {
          OxRuntimeScheduler.SetEnableWithTaskHistory(DataAccount.ActiveScheduler);
        }
      }
      return result;
    }

    #endregion

    #region VerifyShippingTypeMapping
    /// <summary>
    /// Returns the account's shipping types whose ExternalID is null or empty, using the current
    /// identity.
    /// </summary>
    public static IList<CommonCRUDServices.Contracts.IDataShippingType> VerifyShippingTypeMapping() {
      using (ShippingTypeCRUDService shippingTypeCRUDService = new ShippingTypeCRUDService()) {
        // on vérifie les lignes affectées par le bug du multi comptes
        ITCOrExpression ShippingTypesCriter = new ITCOrExpression(
          new ITCNullExpression("ExternalID"),
          new ITCEqualExpression("ExternalID", ""));
        return shippingTypeCRUDService.Select(identity, ShippingTypesCriter);
      }
    }
    #endregion

    #region VerifyOrderSourceTypeMapping
    /// <summary>
    /// Same null-or-empty ExternalID filter as for shipping types, applied to order source types.
    /// </summary>
    public static IList<CommonCRUDServices.Contracts.IDataOrderSourceType> VerifyOrderSourceTypeMapping() {
      using (OrderSourceTypeCRUDService OrderSourceTypeCRUDService = new OrderSourceTypeCRUDService()) {
        // on vérifie les lignes affectées par le bug du multi comptes
        ITCOrExpression OrderSourceTypesCriter = new ITCOrExpression(
          new ITCNullExpression("ExternalID"),
          new ITCEqualExpression("ExternalID", ""));
        return OrderSourceTypeCRUDService.Select(identity, OrderSourceTypesCriter);
      }
    }
    #endregion

    /// <summary>
    /// Built when the type initializes from a ';'-separated resource string; Browsable checks
    /// member names against it.
    /// </summary>
    private static StringCollection _Filters = GetFilters();

    #region b. Flux

    /// <summary>
    /// Label of the connector whose scripts are being installed; InstallScript sets it before each
    /// pack and passes it to the installer as the connector message.
    /// </summary>
    private static string _currentConnectorByOpenScriptName = "";


    #endregion

    #region GetFilters
    /// <summary>
    /// Splits the filter resource on ';' into a collection; an empty entry in the resource becomes
    /// an empty name in the list.
    /// </summary>
    private static StringCollection GetFilters() {
      string[] Filters = Ox.DataPlug.Application.Resources.SR.ConnectorFilter_DataPlugProductEntity.StringToArrayString(";");
      StringCollection Ret = new StringCollection();
      Ret.AddRange(Filters);
      return Ret;
    }
    #endregion

    /// <summary>
    /// A member is hidden when its IdentifName is in the filter list; the match is exact, including
    /// case.
    /// </summary>
    public static bool Browsable(IDescriptionMemberEntity descriptionMemberEntity) {
      return !(_Filters.Contains(descriptionMemberEntity.Infos.IdentifName));
    }

    /// <summary>
    /// Asks the runtime app domain whether the plugin named by ModulesInfos.SageMuranoPlugin is
    /// loaded.
    /// </summary>
    public static bool SageMuranoIsLoaded() {
      return OxRuntimeAppDomain.CurrentDomain.IsLoad(ModulesInfos.SageMuranoPlugin);
    }

    public static bool OpenScripyIsLoaded() {
      return OxRuntimeAppDomain.CurrentDomain.IsLoad(ModulesInfos.OpenScriptPlugin);
    }

    #region Widget
    /// <summary>
    /// Fills the combo with the seven separator characters offered to the user; a null combo is
    /// ignored.
    /// </summary>
    internal static void InitComboSeparatorCharacter(OxComboBox comboBox) {
      if (comboBox != null) {
        comboBox.Items.Add("\\");
        comboBox.Items.Add("/");
        comboBox.Items.Add(">");
        comboBox.Items.Add("<");
        comboBox.Items.Add("$");
        comboBox.Items.Add("#");
        comboBox.Items.Add("|");
      }
    }
    #endregion

    /// <summary>
    /// Asks the modules service for the display name of appID. An empty id, a missing service or a
    /// thrown exception all fall back to OpenScript, or OpenScriptAndXml when xml is true.
    /// </summary>
    public static string GetAppIDName(string appID, bool xml = false) {
      if (!appID.IsNullOrEmptyOrWhiteSpace()) {
        try {
          IModulesService modulesService = ModulesService;
          if (modulesService != null) {
            return modulesService.GetAppIDName(appID);
          }
        }
        catch {
          return xml ? SR.OpenScriptAndXml : SR.OpenScript;
        }
      }
      if (!xml) {
        return SR.OpenScript;
      }
      return SR.OpenScriptAndXml;
    }

    /// <summary>
    /// Compares the major and minor versions of this application with those of the plug-in file at
    /// assemblyPath. On a mismatch it offers an update check and shows a warning; build and
    /// revision numbers are ignored.
    /// </summary>
    public static bool PlugInVersionIsOK(string assemblyPath, string connectorName, string checkDownloadName) {
      // test la version majeure
      bool differentMajor =
          Assembly.GetExecutingAssembly().GetName().Version.Major !=
          Assembly.LoadFile(assemblyPath).GetName().Version.Major;

      // test la version mineure
      bool differentMini =
          Assembly.GetExecutingAssembly().GetName().Version.Minor !=
          Assembly.LoadFile(assemblyPath).GetName().Version.Minor;

      // For example, this application at 4.2 and a plug-in at 4.3 differ in minor version, so the
      // warning lists "4.3" and "4.2" and the method returns false.
      if (differentMini || differentMajor) {
        string sourceVersionMsg = Assembly.LoadFile(assemblyPath).GetName().Version.ToString();
        // The download check runs only when a download name is given; the warning box is shown
        // either way.
        if (!checkDownloadName.IsNullOrEmptyOrWhiteSpace()) {
          CheckUpdateHelpers.CheckVersion(true, true, false, checkDownloadName, connectorName, sourceVersionMsg);
        }
        sourceVersionMsg = "{0}.{1}".Format(Assembly.LoadFile(assemblyPath).GetName().Version.Major,
                                            Assembly.LoadFile(assemblyPath).GetName().Version.Minor);
        // When connectorName is empty the warning names the application itself instead of a
        // connector.
        WFMessageBoxUtils.ShowTopMost(
          SR.IncompatibleVersionConnector.Format(!connectorName.IsNullOrEmptyOrWhiteSpace() ? connectorName : Ox.DataPlug.Application.Resources.SR.ValnetiaDataPlug,
                                      sourceVersionMsg,
                                      "{0}.{1}".Format(Assembly.GetExecutingAssembly().GetName().Version.Major,
                                                       Assembly.GetExecutingAssembly().GetName().Version.Minor)),
          DordeVel.UI.OxForm.TitleApplication, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
      return (!differentMajor) && (!differentMini);
    }

    #region SageFacturaPlus internal Services

    #region SageFacturaPlusSettings
    /// <summary>
    /// Reads the settings from the ExcelConnector helper. If reading throws, the account's settings
    /// file is deleted and a new exception with SerializeError text is thrown, without the original
    /// as inner exception.
    /// </summary>
    public static SageFacturaPlusSettings SageFacturaPlusSettings {
      get {
        try {
          return ExcelConnector.Helpers.InnerServicesHelper.SageFacturaPlusSettings;
        }
        catch {
          File.Delete(Misc.SageFPSettingsFileName(Identity.AccountId));
          throw new Exception(String.Format(SR.SerializeError, SR.ConfigSageFacturaPlus));
        }
      }
    }
    #endregion

    #region SageFacturaPlusIsActive
    [Obsolete]
    public static bool SageFacturaPlusIsActive {
      get {
        return ExcelConnector.Helpers.InnerServicesHelper.SageFacturaPlusIsActive;
      }
    }
    #endregion
    #endregion

    #region ViewEventsService
    /// <summary>
    /// Fetches the service from the current app domain's provider; null when no provider exists.
    /// </summary>
    public static IViewEventsService ViewEventsService {
      get {
        IOxServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
        if (serviceProvider != null) {
          // The as-cast targets the concrete _ViewEventsService, so a registered service of any
          // other type yields null.
          return serviceProvider.GetService(typeof(IViewEventsService)) as _ViewEventsService;
        }
        return null;
      }
    }
    #endregion

    #region ModulesService
    /// <summary>
    /// Same lookup as ViewEventsService; only a _ModulesService instance is returned, anything else
    /// gives null.
    /// </summary>
    public static IModulesService ModulesService {
      get {
        IOxServiceProvider serviceProvider = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
        if (serviceProvider != null) {
          return serviceProvider.GetService(typeof(IModulesService)) as _ModulesService;
        }
        return null;
      }
    }
    #endregion

    #region CheckTaskLogVolume
    /// <summary>
    /// Counts the account's scheduler task history rows and, above 5000, offers to open the reset
    /// wizard; nothing happens before an identity is set.
    /// </summary>
    internal static void CheckTaskLogVolume(Main main) {
      using (SchedulerTaskHistoryCRUDService schedulerTaskHistoryCRUDService = new SchedulerTaskHistoryCRUDService()) {
        if (identity != null) {
          using (ITCEqualExpression criter = new ITCEqualExpression("AccountsId", identity.AccountId)) {
            int Count = schedulerTaskHistoryCRUDService.Count(criter);
            // ShowMessage returns Cancel in service mode, so the wizard only opens after a user
            // answers Yes.
            if ((Count > 5000) && ShowMessage(main, SR.TaskLogTooLarge.Format(Count),
                main.Text, MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning) == DialogResult.Yes) {
              using (ResetDataBaseWizard frm = new ResetDataBaseWizard(false, true)) {
                frm.ShowDialog(main);
              }
            }
          }
        }
      }
    }
    #endregion

    #region CheckAvailableSpaceOnVolume
    /// <summary>
    /// Finds the drive that holds the database file and shows a red warning on the label when its
    /// free space is below 10 percent.
    /// </summary>
    internal static void CheckAvailableSpaceOnVolume(Label label) {
      string dataBasePath = DataHelper.GetDataBasePathFile();
      foreach (DriveInfo drive in System.IO.DriveInfo.GetDrives()) {
        if (drive.IsReady) {
          // A drive matches when the database path starts with its name, for example "C:\" for a
          // path on C.
          if (dataBasePath.StartsWith(drive.Name)) {
            // The divisions run on long values before the cast to double, so sizes are whole GiB:
            // 500.7 GiB counts as 500.
            double volumeTotalGib = drive.TotalSize / 1024 / 1024 / 1024;
            double volumeAvailableGib = drive.TotalFreeSpace / 1024 / 1024 / 1024;
            // Guards the percentage division; a drive under 1 GiB total rounds to 0 and is
            // skipped.
            if (volumeTotalGib != 0) {
              // For example, 40 GiB free of 500 GiB gives 8 percent, which is below 10 and shows
              // the warning.
              double percent = volumeAvailableGib / volumeTotalGib * 100;
              percent = Math.Round(percent, 0);
              if (percent < 10) {
                label.Font = new Font(new FontFamily("Segoe UI Light"), 12);
                label.ForeColor = Color.FromArgb(208, 22, 36);
                label.BackColor = Color.Transparent;
                label.Visible = true;
                label.Text = SR.InsufficientVolumeSpace.Format(percent, volumeAvailableGib,
                                                               drive.Name, volumeTotalGib);
              }
            }
          }
        }
      }
    }
    #endregion

    #region CheckBackupDate
    /// <summary>
    /// Shows a red reminder on the label when the last backup is older than the configured
    /// interval, or when no backup was ever made but an interval is set.
    /// </summary>
    internal static void CheckBackupDate(Label label) {
      if (Settings.Default != null) {
        // The DateTime default (1 January of year 1) means no backup date has been recorded.
        if (Settings.Default.BackupDate != new DateTime(1, 1, 1)) {
          // For example, a backup made 10 days ago with a 7-day interval is overdue and the label
          // shows the last backup date. An interval of 0 never warns.
          if ((Settings.Default.BackupDaysInterval > 0) && (Settings.Default.BackupDate.AddDays(Settings.Default.BackupDaysInterval) < DateTime.Now)) {
            label.Font = new Font(new FontFamily("Segoe UI Light"), 12);
            label.ForeColor = Color.FromArgb(208, 22, 36);
            label.BackColor = Color.Transparent;
            label.Visible = true;
            label.Text = SR.LastBackupDate.Format(Settings.Default.BackupDate.ToString("f"));
          }
          // A recorded date that is not overdue returns without touching the label, which keeps
          // whatever state it had.
          return;
        }
      }
      // No backup recorded: any positive interval asks for a backup, and an interval of 0 hides
      // the label.
      if (Settings.Default.BackupDaysInterval > 0) {
        label.Font = new Font(new FontFamily("Segoe UI Light"), 12);
        label.ForeColor = Color.FromArgb(208, 22, 36);
        label.BackColor = Color.Transparent;
        label.Visible = true;
        label.Text = SR.BackupIsNecessary.Format(Settings.Default.BackupDaysInterval);
      }
      else {
        label.Visible = false;
      }
    }
    #endregion
    
    #region OpenScript internal Services

    /// <summary>
    /// Like the other installation checks below, returns false both when no modules service is
    /// registered and when the service throws.
    /// </summary>
    internal static bool FacturaPlusByOpenScriptIsInstalled {
      get {
        try {
          IModulesService modulesService = ModulesService;
          if (modulesService != null) {
            return modulesService.SageFacturaPlusOpenScriptIsInstalled();
          }
        }
        catch {
          return false;
        }
        return false;
      }
    }

    internal static bool SageOneByOpenScriptIsInstalled {
      get {
        try {
          IModulesService modulesService = ModulesService;
          if (modulesService != null) {
            return modulesService.SageOneIsInstalled();
          }
        }
        catch {
          return false;
        }
        return false;
      }
    }

    #region OpenScriptIsActive
    /// <summary>
    /// False when the service is missing or throws, so a failing service reads as inactive.
    /// </summary>
    public static bool OpenScriptIsActive {
      get {
        try {
          IModulesService modulesService = ModulesService;
          if (modulesService != null) {
            return modulesService.OpenScriptIsActive();
          }
        }
        catch {
          return false;
        }
        return false;
      }
    }
    #endregion

    /// <summary>
    /// Maps each script-based connector to its installation check in the modules service. Values
    /// without a case, a missing service or any exception all give false.
    /// </summary>
    internal static bool ConnectorByOpenScriptIsInstalled(Misc.OpenScriptERP connectorByOpenScript) {
      try {
        IModulesService modulesService = ModulesService;
        if (modulesService != null) {
          switch (connectorByOpenScript) {
            case Misc.OpenScriptERP.SageOne:
              return modulesService.SageOneIsInstalled();
            case Misc.OpenScriptERP.TSReviso:
              return modulesService.TSRevisoIsInstalled();
            case Misc.OpenScriptERP.TSAlyante:
              return modulesService.TSAlyanteIsInstalled();
            case Misc.OpenScriptERP.TSFattureInCloud:
              return modulesService.TSFattureInCloudIsInstalled();
            case Misc.OpenScriptERP.TSMetodo:
              return modulesService.TSMetodoIsInstalled();
            case Misc.OpenScriptERP.SageFacturaPlus:
              return modulesService.SageFacturaPlusOpenScriptIsInstalled();
            case Misc.OpenScriptERP.ExcelScheduled:
              return modulesService.ExcelScheduledIsInstalled();
          }
        }
      }
      catch {
        return false;
      }
      return false;
    }

    /// <summary>
    /// Clears ScriptHelper.OpenScriptSetting before reading the script settings line for the
    /// target. Any failure, or no settings line, falls back to the generic OpenScript name.
    /// </summary>
    internal static string ConnectorByOpenScriptNameByTarget(ScriptTarget target, bool xml = false) {
      try {
        ScriptHelper.OpenScriptSetting = null;
        ScriptSettings scriptSetting = ScriptHelper.GetScriptSettingLine(target);
        if (scriptSetting != null) {
          return GetAppIDName(scriptSetting.AppId, xml);
        }
        return xml ? SR.OpenScriptAndXml : SR.OpenScript;
      }
      catch {}
      return xml ? SR.OpenScriptAndXml : SR.OpenScript;
    }

    /// <summary>
    /// Any exception from the name lookup falls back to the generic OpenScript name.
    /// </summary>
    internal static string ConnectorByOpenScriptNameByAppId(string appId) {
      try {
        return GetAppIDName(appId);
      }
      catch {}
      return SR.OpenScript;
    }

    internal static string CurrentConnectorByOpenScriptName {
      get { return _currentConnectorByOpenScriptName; }
    }

    /// <summary>
    /// Tries each bundled script pack in turn, unless the module set contains "[TALEND]", and then
    /// the default pack, which is tried in every case. Each pack has its own empty catch, so one
    /// failing pack does not stop the next.
    /// </summary>
    internal static void InstallScript(string openScriptAssemblyPath = null) {
      if (!Modules.Contains("[TALEND]")) {

        #region InstallTSReviso

        try {
          // Set before each attempt so the installer and any splash handler receive the name of
          // the connector being processed.
          _currentConnectorByOpenScriptName = InternalConstants.Resources.SR.TSRevisoConnector;
          // Packs whose folder is absent under the application directory are skipped without
          // error.
          DirectoryInfo initialZipDirectory = new DirectoryInfo(Misc.TSRevisoInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
          if (initialZipDirectory.Exists) {
            InstallScripts(identity, initialZipDirectory, "Ox_DP_TSReviso_Scripts.zip", Misc.OpenScriptERP.TSReviso,
                           "Ox_DP_TSReviso_", openScriptAssemblyPath);
          }
        }
        catch {}

        #endregion

        #region InstallTSAlyante

        try {
          _currentConnectorByOpenScriptName = InternalConstants.Resources.SR.TSAlyanteConnector;
          DirectoryInfo initialZipDirectory = new DirectoryInfo(Misc.TSAlyanteInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
          if (initialZipDirectory.Exists) {
            InstallScripts(identity, initialZipDirectory, "Ox_DP_TSAlyante_Scripts.zip", Misc.OpenScriptERP.TSAlyante,
                           "Ox_DP_TSAlyante_", openScriptAssemblyPath);
          }
        }
        catch {}

        #endregion

        #region InstallTSFattureInCloud

        try {
          _currentConnectorByOpenScriptName = InternalConstants.Resources.SR.TSFattureInCloudConnector;
          DirectoryInfo initialZipDirectory =
              new DirectoryInfo(Misc.TSFattureInCloudInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
          if (initialZipDirectory.Exists) {
            InstallScripts(identity, initialZipDirectory, "Ox_DP_TSFattureInCloud_Scripts.zip",
                           Misc.OpenScriptERP.TSFattureInCloud, "Ox_DP_TSFattureInCloud_",
                           openScriptAssemblyPath);
          }
        }
        catch {}

        #endregion

        #region InstallTSMetodo

        try {
          _currentConnectorByOpenScriptName = InternalConstants.Resources.SR.TSMetodoConnector;
          DirectoryInfo initialZipDirectory = new DirectoryInfo(Misc.TSMetodoInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
          if (initialZipDirectory.Exists) {
            InstallScripts(identity, initialZipDirectory, "Ox_DP_TSMetodo_Scripts.zip", Misc.OpenScriptERP.TSMetodo,
                           "Ox_DP_TSMetodo_", openScriptAssemblyPath);
          }
        }
        catch {}

        #endregion

        #region InstallSageFacturaPlus

        try {
          _currentConnectorByOpenScriptName = InternalConstants.Resources.SR.SageFacturaPlusConnector;
          DirectoryInfo initialZipDirectory =
              new DirectoryInfo(Misc.SageFacturaPlusInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
          if (initialZipDirectory.Exists) {
            InstallScripts(identity, initialZipDirectory, "Ox_DP_FacturaPlus_Scripts.zip",
                           Misc.OpenScriptERP.SageFacturaPlus, "Ox_DP_FacturaPlus", openScriptAssemblyPath);
          }
        }
        catch {}

        #endregion
      }

      #region InstallOxDefault

      try {
        // Cleared for the default pack, so the installer gets a null connector message for it.
        _currentConnectorByOpenScriptName = null;
        DirectoryInfo initialZipDirectory =
            new DirectoryInfo(Misc.OpenScriptInitialZipDirectory(WFEnvironnementUtils.DirApplication()));
        if (initialZipDirectory.Exists) {
          InstallScripts(identity, initialZipDirectory, "Ox_Default_Scripts.zip",
                         Misc.OpenScriptERP.ExcelScheduled, "_Ox_Default_Script_", openScriptAssemblyPath);
        }
      }
      catch {}

      #endregion
    }

    #region InstallScripts
    /// <summary>
    /// Installs or refreshes one connector's scripts from a zip in the given folder when the stored
    /// versions show it is needed, then records the new versions in the account's script config.
    /// </summary>
    internal static void InstallScripts(IWSIdentity identity, DirectoryInfo initialZipDirectory,
        string patternZipToSearch, Misc.OpenScriptERP openScriptERP, string patternScriptToSearch,
        string openScriptAssemblyPath = null) {
      try {
        bool needUpdate = false;
        FileInfo[] fi = initialZipDirectory.GetFiles(patternZipToSearch, SearchOption.TopDirectoryOnly);
        // Nothing happens unless exactly one zip matches the pattern; zero or several matches skip
        // the connector.
        if (fi.Length == 1) {
          string lastVersionScript = null;
          IDataResult<ConfigOpenScriptEntity> dataResult = Misc.LoadOpenScriptConfig(identity.AccountId);
          string connectorByOpenScript = Enum.GetName(typeof(Misc.OpenScriptERP), openScriptERP);
          // The version read from the registry for this connector name drives every later
          // decision.
          string versionConnectorByOpenScript = DataApplicationHelper.ReadConnectorByOpenScriptRegistry(connectorByOpenScript);
          // When no registry version exists, needUpdate stays false and the pack is not installed.
          if (!versionConnectorByOpenScript.IsNullOrEmpty()) {
            if (dataResult != null && !dataResult.IsError && dataResult.Data != null &&
                dataResult.Data.ConnectorsByOpenScriptConfigList != null && dataResult.Data.ConnectorsByOpenScriptConfigList.Count > 0) {
              // The config's LastScriptVersion is preferred; the registry version is used only
              // when the config has none.
              ConnectorsByOpenScriptConfig connectorByOpenScriptConfigValue = dataResult.Data.GetConnectorByOpenScriptConfig(connectorByOpenScript);
              if (connectorByOpenScriptConfigValue != null && !connectorByOpenScriptConfigValue.LastScriptVersion.IsNullOrEmpty()) {
                lastVersionScript = connectorByOpenScriptConfigValue.LastScriptVersion;
              }
            }
            if (lastVersionScript == null) {
              lastVersionScript = versionConnectorByOpenScript;
            }
            // The version check runs only when someone listens to ActivateControleurEvent; a false
            // result raises the event and stops the install.
            if (ActivateControleurEvent != null) {
              // The download name is the connector name plus the installed language in lower case,
              // with "Sage" prefixed for SageFacturaPlus. For example, TSReviso with language "IT"
              // gives "TSRevisoit".
              if (!CheckUpdateOpenScriptConnectorVersion(lastVersionScript, identity.AccountId, CurrentConnectorByOpenScriptName, connectorByOpenScript != Enum.GetName(typeof(Misc.OpenScriptERP), Misc.OpenScriptERP.SageFacturaPlus) ? connectorByOpenScript + DataHelper.GetInstalledLanguage().ToLower() : "Sage" + connectorByOpenScript + DataHelper.GetInstalledLanguage().ToLower(), openScriptAssemblyPath, connectorByOpenScript)) {
                ActivateControleurEvent();
                return;
              }
            }

            // An update is needed when the connector is not installed, when the config cannot be
            // used, when it has no stored Version, or when the registry version differs from the
            // stored one.
            if (!InnerServicesHelper.ConnectorByOpenScriptIsInstalled(openScriptERP)) {
              needUpdate = true;
            }
            else if (dataResult != null && (dataResult.IsError || dataResult.Data == null) ||
                     dataResult.Data.ConnectorsByOpenScriptConfigList == null) {
              needUpdate = true;
            }
            else {
              string fileLastVersion = string.Empty;
              if (dataResult.Data != null && dataResult.Data.ConnectorsByOpenScriptConfigList.Count > 0) {
                ConnectorsByOpenScriptConfig connectorByOpenScriptConfigValue = dataResult.Data.GetConnectorByOpenScriptConfig(connectorByOpenScript);
                if (connectorByOpenScriptConfigValue != null) {
                  fileLastVersion = connectorByOpenScriptConfigValue.Version;
                }
              }
              if (string.IsNullOrEmpty(fileLastVersion)) {
                needUpdate = true;
              }
              else {
                try {
                  // For example, registry version "2.1" against a stored "2.0" triggers the
                  // install.
                  if ((fi[0] != null) && ((versionConnectorByOpenScript != fileLastVersion))) {
                    needUpdate = true;
                  }
                }
                catch (Exception ex) {
                  WFMessageBoxUtils.ShowTopMost(ex.Message, connectorByOpenScript, MessageBoxButtons.OK,
                                                MessageBoxIcon.Error);
                  needUpdate = true;
                }
              }
            }
          }
          if (needUpdate) {
            if ((fi[0] != null)) {

              // The installer receives the current connector label, the zip path and the account
              // id; a failed or false result shows its error details.
              IDataResult<bool> processInstallationConnectorsOpenScriptEvent = processInstallationConnectorsOpenScript(CurrentConnectorByOpenScriptName, fi[0].FullName, identity.AccountId);

              if (processInstallationConnectorsOpenScriptEvent.IsOk && processInstallationConnectorsOpenScriptEvent.Data) {
                // The config is reloaded after a successful install so the LastScriptVersion
                // written by the install is carried into the version record.
                dataResult = Misc.LoadOpenScriptConfig(identity.AccountId);
                if (dataResult != null && !dataResult.IsError && dataResult.Data != null &&
                    dataResult.Data.ConnectorsByOpenScriptConfigList != null && dataResult.Data.ConnectorsByOpenScriptConfigList.Count > 0) {
                  ConnectorsByOpenScriptConfig connectorByOpenScriptConfigValue = dataResult.Data.GetConnectorByOpenScriptConfig(connectorByOpenScript);
                  if (connectorByOpenScriptConfigValue != null) {
                    lastVersionScript = connectorByOpenScriptConfigValue.LastScriptVersion;
                  }
                }
                // Records the zip's last write time and the registry version with the last script
                // version, so the next start finds matching versions and skips the install.
                UpdateOpenScriptFileVersion(connectorByOpenScript, fi[0].LastWriteTime.ToString(),
                                            versionConnectorByOpenScript, identity.AccountId, lastVersionScript);
              }
              else {
                WFMessageBoxUtils.ShowTopMost(processInstallationConnectorsOpenScriptEvent.ErrorDetails,
                                              Enum.GetName(typeof(Misc.OpenScriptERP), openScriptERP),
                                              MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
            }
          }
        }
      }
      catch (Exception ex) {
        // Any exception in the steps above is shown in a top-most box titled with the connector
        // name and is not rethrown.
        WFMessageBoxUtils.ShowTopMost(ex.Message, Enum.GetName(typeof(Misc.OpenScriptERP), openScriptERP),
                                      MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    #endregion

    /// <summary>
    /// Raised by InstallScripts when the connector version check returns false, just before the
    /// install is abandoned.
    /// </summary>
    public static event Action ActivateControleurEvent;

    /// <summary>
    /// Runs the zip install through the attached splash handler or directly into the account's
    /// script settings folder. Exceptions become a 500 result with the exception message.
    /// </summary>
    internal static IDataResult<bool> processInstallationConnectorsOpenScript(string connectorMsg, string zipFilePath, int accountId) {
      try {
        if (SplashFormOpenScriptEvent != null) {
          // With several handlers attached, the delegate call returns the result of the last one
          // invoked.
          return SplashFormOpenScriptEvent(new SplashFormOpenScriptVisibleEventArgs(connectorMsg, zipFilePath));
        }
        else {
          return ScriptHelper.InstallScripts(zipFilePath, Misc.OpenScriptSettingsDirectory(accountId), accountId);
        }
      }
      catch (Exception ex) {
        return new DataResultService<bool>(500, 0, ex.Message);
      }
    }

    #region UpdateOpenScriptFileVersion
    /// <param name="versionConnectorByOpenScript">Version du pack de scripts connector by openscript</param>
    internal static IResult UpdateOpenScriptFileVersion(string name, string dateTimeLastUpdated, string versionConnectorByOpenScript, int accountID, string lastVersionScript) {
      try {
        // Builds a config holding only this connector's entry, or no list when name is empty, and
        // passes it to WriteConfig.
        ConfigOpenScriptEntity connectorByOpenScriptConfig = new ConfigOpenScriptEntity();
        if (!name.IsNullOrEmpty()) {
          connectorByOpenScriptConfig.ConnectorsByOpenScriptConfigList = new List<ConnectorsByOpenScriptConfig> {
            new ConnectorsByOpenScriptConfig(name, dateTimeLastUpdated, versionConnectorByOpenScript, lastVersionScript)
          };
        }
        // The as-cast returns null when WriteConfig's result is not a DataResultService<string>;
        // exceptions also end in a null return.
        return Misc.WriteConfig(connectorByOpenScriptConfig, accountID) as DataResultService<string>;
      }
      catch { }
      return null;
    }
    #endregion

    #region UpdateOpenScriptFileLastVersion
    /// <param name="lastVersionConnectorByOpenScript">Version du dernier script installe</param>
    internal static IResult UpdateOpenScriptFileLastVersion(string name, string lastVersionConnectorByOpenScript) {
      try {
        // Updates the last installed script version for one connector in the account's script
        // config, creating a minimal config when the stored one cannot be used.
        IDataResult<ConfigOpenScriptEntity> dataResult = Misc.LoadOpenScriptConfig(Identity.AccountId);
        // Same precedence as in InstallScripts: (result present and (error or no data)) or no
        // connector list leads to writing a new config.
        if (dataResult != null && (dataResult.IsError || dataResult.Data == null) || dataResult.Data.ConnectorsByOpenScriptConfigList == null) {
          try {
            ConfigOpenScriptEntity connectorByOpenScriptConfig = new ConfigOpenScriptEntity();
            if (!name.IsNullOrEmpty()) {
              connectorByOpenScriptConfig.ConnectorsByOpenScriptConfigList = new List<ConnectorsByOpenScriptConfig> {
                new ConnectorsByOpenScriptConfig {
                Name = name,
                LastScriptVersion = lastVersionConnectorByOpenScript
              }};
            }
            return Misc.WriteConfig(connectorByOpenScriptConfig, Identity.AccountId) as DataResultService<string>;
          }
          catch { }
        }
        else {
          try {
            // An existing entry is changed in place and the whole loaded config is written back,
            // so the other connectors' entries are kept.
            ConnectorsByOpenScriptConfig connectorByOpenScriptConfigValue = dataResult.Data.GetConnectorByOpenScriptConfig(name);
            if (connectorByOpenScriptConfigValue != null) {
              connectorByOpenScriptConfigValue.LastScriptVersion = lastVersionConnectorByOpenScript;
              return Misc.WriteConfig(dataResult.Data, Identity.AccountId) as DataResultService<string>;
            }
            else {
              // When the connector has no entry, a new config holding only this entry is passed to
              // WriteConfig, not the loaded one.
              ConfigOpenScriptEntity connectorByOpenScriptConfig = new ConfigOpenScriptEntity();
              if (!name.IsNullOrEmpty()) {
                connectorByOpenScriptConfig.ConnectorsByOpenScriptConfigList = new List<ConnectorsByOpenScriptConfig> {
                  new ConnectorsByOpenScriptConfig {
                    Name = name,
                    LastScriptVersion = lastVersionConnectorByOpenScript
                  }};
              }
              return Misc.WriteConfig(connectorByOpenScriptConfig, Identity.AccountId) as DataResultService<string>;
            }
          }
          catch { }
        }
      }
      catch { }
      return null;
    }
    #endregion

    #region CheckUpdateOpenScriptConnectorVersion
    /// <param name="connectorByOpenScriptVersion">Version du connecteur by openscript</param>
    internal static bool CheckUpdateOpenScriptConnectorVersion(string connectorByOpenScriptVersion, int accountID, string cstConnectorByOpenScriptName,
        string downloadNameConnectorByOpenScript, string openScriptAssemblyPath, string connectorByOpenScriptName) {
      // Expects at least "major.minor"; an empty version counts as "0.0". For example, "3.2" gives
      // major 3 and minor 2.
      string lastRunConnectorByOpenScriptVersion = connectorByOpenScriptVersion.IsNullOrEmpty() ? "0.0" : connectorByOpenScriptVersion;
      int sourceMajor = Convert.ToInt16(lastRunConnectorByOpenScriptVersion.Split('.')[0]);
      int sourceMinor = Convert.ToInt16(lastRunConnectorByOpenScriptVersion.Split('.')[1]);

      // The comparison with this application's version and the update check run only when a
      // connector label is given.
      if (!cstConnectorByOpenScriptName.IsNullOrEmpty()) {
        // test la version majeure

        bool differentMajor = Assembly.GetExecutingAssembly().GetName().Version.Major != sourceMajor;


        // test la version mineure

        bool differentMini = Assembly.GetExecutingAssembly().GetName().Version.Minor != sourceMinor;

        if (differentMini || differentMajor) {
          // Offers the update check for the connector's download name, passing the compared
          // version.
          CheckUpdateHelpers.CheckVersion(true, true, false, downloadNameConnectorByOpenScript, connectorByOpenScriptName, lastRunConnectorByOpenScriptVersion);
        }
      }
      // Every path that does not throw returns true, whether or not the versions differ.
      return true;
    }
    #endregion

    /// <summary>
    /// Shows a standard message box outside service mode; in service mode it shows nothing and
    /// returns Cancel, which callers treat as a refusal.
    /// </summary>
    public static DialogResult ShowMessage(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
      if (!ServiceMode) {
        return MessageBox.Show(owner, text, caption, buttons, icon);
      }
      return DialogResult.Cancel;
    }
    #endregion

    #region SplashFormOpenScriptVisibleEventArgs
    /// <summary>
    /// Delegate for the OpenScript Installation Form
    /// </summary>
    /// <returns>Valeur de retour indiquant le traitement par le controlleur</returns>
    public delegate IDataResult<bool> SplashFormOpenScriptVisibleHandler(SplashFormOpenScriptVisibleEventArgs splashFormOpenScriptVisibleEventArgs);

    /// <summary>
    /// Args in for SplashFormOpenScriptVisibleHandler(Handler[0]) delegate
    /// </summary>
    public class SplashFormOpenScriptVisibleEventArgs {
      /// <summary>
      /// Label of the connector being installed, passed from InstallScripts through
      /// processInstallationConnectorsOpenScript.
      /// </summary>
      private string _connectorMsg;
      /// <summary>
      /// Full path of the zip the handler is expected to install.
      /// </summary>
      private string _zipFilePath;

      /// <summary>
      /// Constructor 
      /// </summary>
      public SplashFormOpenScriptVisibleEventArgs(string connectorMsg, string zipFilePath) {
        _connectorMsg = connectorMsg;
        _zipFilePath = zipFilePath;
      }

      public string ConnectorMsg {
        get {
          return _connectorMsg;
        }
        set {
          _connectorMsg = value;
        }
      }

      public string ZipFilePath {
        get {
          return _zipFilePath;
        }
        set {
          _zipFilePath = value;
        }
      }
    }
    #endregion
  }
}

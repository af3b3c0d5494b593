/*
 * Starts the desktop application and drives its startup, error and shutdown handling through
 * handlers that Main registers on OxApplication.CurrentApplication before calling
 * OxApplication.Run. BeginInitBehavior picks the UI culture. EndInitBehavior then finds or copies
 * a database, repairs and updates it, reads the command-line switches, loads the proxy context and
 * initialises the account, calling args.Shutdown whenever a step fails. OnFinalize reports the
 * shutdown reason, and AsyncOnError shows errors over the current modal form. A lazily created
 * splash form shows progress throughout and is shared across these handlers, and the database
 * steps take and release the SyncDataHelper lock around their work.
 */
#region 

using System;
using System.IO;
using System.Windows.Forms;

#endregion System Directives

using Ox.CommonApplicationServices.Classes;
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Forms;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
using IxdeNia.Sys.Network.HTTPTransport.Utils;
using IxdeNia.Sys.Utils;
using Ox.ProxyApplicationServices.Configuration;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices.Helpers;
using DordeVel;
using DordeVel.Helpers;
using DordeVel.UI;
using System.ServiceModel;
using Ox.DataPlug.Application.Services;

namespace Ox.DataPlug.Application
{
    static class Program
    {
        /// <summary>
        /// Created in Main only when the EXTERNAL_STOP argument is given, and closed in Main's
        /// finally block only if Open succeeded.
        /// </summary>
        public static ServiceHost ExternalServiceHost;

        #region Splash Screen

        /// <summary>
        /// Created on first use by ShowSplashForm and reused after that; it is null again only
        /// after CloseSplashForm, so callers test for null before touching it.
        /// </summary>
        private static SplashForm splashForm;

        /// <summary>
        /// Reports false both when no splash exists and when it exists but is hidden;
        /// CurrentApplication_OnError uses this to decide whether to show the splash again
        /// afterwards.
        /// </summary>
        internal static bool SplashFormVisible()
        {
            return splashForm != null && splashForm.Visible;
        }
        /// <summary>
        /// Reuses the existing splash if there is one, otherwise creates it. Refresh forces a
        /// repaint straight away, because startup work keeps the message loop busy.
        /// </summary>
        internal static void ShowSplashForm()
        {
            if (splashForm != null)
            {
                splashForm.Visible = true;
                splashForm.Refresh();
                return;
            }
            splashForm = new SplashForm();
            splashForm.Visible = true;
            splashForm.Refresh();
        }
        internal static void HideSplashForm()
        {
            if (splashForm != null)
                splashForm.Visible = false;
        }
        /// <summary>
        /// Unlike HideSplashForm, this disposes the form and clears the field, so a later
        /// ShowSplashForm builds a new one; calling it with no splash does nothing.
        /// </summary>
        internal static void CloseSplashForm()
        {
            if (splashForm == null) return;
            splashForm.ForceClose();
            splashForm.Dispose();
            splashForm = null;
        }
        /// <summary>
        /// Shortcut with no pause: wait 0 still pumps messages so the new text gets painted.
        /// </summary>
        internal static void SetProcessName(string titleProcess, bool border = false)
        {
            SetProcessName(titleProcess, 0, border);
        }
        /// <summary>
        /// Shows the splash if needed and sets its text, then blocks the calling thread for wait
        /// milliseconds and pumps pending messages so the splash repaints. For example, wait 100
        /// adds 100 ms to each startup step that uses it.
        /// </summary>
        internal static void SetProcessName(string titleProcess, int wait, bool border = false)
        {
            ShowSplashForm();
            splashForm.SetProcessName(titleProcess, border);
            System.Threading.Thread.Sleep(wait);

            OxApplication.ApplicationProcessMessage();
        }
        /// <summary>
        /// Unlike SetProcessName, this neither sleeps nor pumps messages, so the text appears only
        /// on the next repaint.
        /// </summary>
        internal static void SetProcessQuickConnectName(string titleProcess)
        {
            ShowSplashForm();
            splashForm.SetProcessName(titleProcess, false);
        }
        #endregion Splash Screen

        #region Events

        #region Behavior
        /// <summary>
        /// Set by BeginInitBehavior and read again in EndInitBehavior; null means no installed
        /// language was found, and that is the case where the user is asked to choose a language.
        /// </summary>
        private static String _InstalledLanguage;
        /// <summary>
        /// Runs before EndInitBehavior. The installed language wins only on the first start with
        /// languages enabled; otherwise the saved default language is used.
        /// </summary>
        private static void CurrentApplication_BeginInitBehavior(object sender, IOxApplicationArgs args)
        {
            _InstalledLanguage = DataHelper.GetInstalledLanguage();
            SettingHelper.CheckSetting();
            var ci = System.Globalization.CultureInfo.GetCultureInfo(Settings.Default.FirstStart && Settings.Default.EnableLanguages && _InstalledLanguage != null ? _InstalledLanguage : Settings.Default.SoftDefaultLanguage.ToString());
            // Saves the installed language as the new default and clears FirstStart, but only when
            // it differs from the current default. If they are equal, FirstStart stays true.
            if (Settings.Default.FirstStart && Settings.Default.EnableLanguages && _InstalledLanguage != null)
            {
                if (_InstalledLanguage != Settings.Default.SoftDefaultLanguage.ToString())
                {
                    // Enum.Parse throws when the lower-cased language text matches no LanguageEnum
                    // member, so the installed language values must match the member names
                    // exactly.
                    Settings.Default.SoftDefaultLanguage =
                        (LanguageEnum)Enum.Parse(typeof(LanguageEnum), _InstalledLanguage.ToLower());
                    Settings.Default.FirstStart = false;
                    Settings.Default.Save();
                }
            }
            // Set only after the settings may have changed, so resource strings such as SR are
            // read in the chosen culture from here on.
            System.Threading.Thread.CurrentThread.CurrentUICulture = ci;

            HTTPTransportUtils.CultureInfo = ci; //Permet que le cookie soit toujours dans la même langue utilisateur
        }
        /// <summary>
        /// Polls the lock until DBLock reports it is held, redrawing the splash text on each pass
        /// with a 100 ms pause.
        /// </summary>
        private static void WaitProcess_DBUnlock(object sender, IOxApplicationArgs args)
        {
            try
            {
                System.Windows.Forms.Application.UseWaitCursor = true;
                // Seven-slot buffer for the trailing dots. The first pass shows 0 to 6 dots. When
                // i passes 5, the buffer is cleared and i restarts at 1, so later cycles show 1 to
                // 6 dots.
                char[] p = { ' ', ' ', ' ', ' ', ' ', ' ', ' ' }; int i = 0;
                while (!SyncDataHelper.DBLock().IsLock)
                {
                    for (int x = 0; x < i; x++) p[x] = '.';
                    SetProcessName(SR.UpdatingDatabase + STRUtils.CharToString(p), 100);
                    if (i > 5) { i = 0; p = new char[] { ' ', ' ', ' ', ' ', ' ', ' ', ' ' }; }
                    i++;
                }
            }
            finally
            {
                // Reset in finally so the wait cursor does not stay on if drawing the splash
                // throws.
                System.Windows.Forms.Application.UseWaitCursor = false;
            }
        }
        /// <summary>
        /// Runs only after a failed connection test. It restores the bundled database file when the
        /// expected file is missing and does nothing if the file is already there.
        /// </summary>
        private static void DataPlugCopyBDD(object sender, IOxApplicationArgs args)
        {
            // Records whether the lock was free before this method ran, so the finally block
            // releases it only if this method took it; a lock held by a caller is left held.
            bool SyncIsFree = SyncDataHelper.IsLock == false;
            try
            {
                if (SyncDataHelper.DBLock().IsLock == false)
                    WaitProcess_DBUnlock(sender, args);

                String DBFile = Ox.Sys.OxServices.Data.DataHelper.GetDataBasePathFile();
                if (FilesUtils.Exists(DBFile) == false)
                {
                    // The connection is tested only if the copy succeeded. Either way Result.Data
                    // decides: false shuts the application down, with the copy's or the test's
                    // result as the reason.
                    IDataResult<bool> Result = Ox.Sys.OxServices.Data.DataHelper.CopyBDD(FilesResources.MiroVanPlug, DBFile);
                    if (Result.IsError == false) Result = Ox.Sys.OxServices.Data.DataHelper.TestConnection(new object());
                    if (Result.Data == false)
                    {
                        args.Shutdown(Result);
                        return;
                    }
                    ClassUtils.FreeAndNull(ref Result);

                    HideSplashForm();
                }
            }
            finally
            {
                if (SyncIsFree)
                    SyncDataHelper.DBUnlock();
            }
        }
        /// <summary>
        /// Runs the schema or data update under the same lock pattern as DataPlugCopyBDD. Any
        /// update error ends in args.Shutdown unless the user restores data and the process exits
        /// first.
        /// </summary>
        private static void DataPlugMajDataBase(object sender, IOxApplicationArgs args)
        {
            bool SyncIsFree = SyncDataHelper.IsLock == false;
            try
            {
                if (SyncDataHelper.DBLock().IsLock == false)
                    WaitProcess_DBUnlock(sender, args);

                SetProcessName(SR.UpdateDatabase, false);
                IResult UpdateDb = Ox.Sys.OxServices.Data.DataHelper.MajDataBase();
                // A CustomError sub-code means the stored data version is wrong. The user is
                // offered a restore, and if they decline, the error still reaches the shutdown
                // below.
                if (UpdateDb.IsError && UpdateDb.StatusSubCode == (Int32)ExceptionCodesList.CustomError)
                {
                    // Confirmer la restauration de données
                    HideSplashForm();
                    if (System.Windows.Forms.MessageBox.Show(SR.IncorrectCurrentDataVersion, SR.ApplicationIsActif_Caption,
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                        System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        // ExitApp is set before the wizard opens. A successful restore ends the
                        // process at once with Environment.Exit(0), so no finally or shutdown
                        // handling runs.
                        OxApplication.ExitApp = true;
                        using (RestoreDataWizard restoredataWizardForm = new RestoreDataWizard())
                        {
                            restoredataWizardForm.ShowDialog();
                            if (restoredataWizardForm.dataBaseRestored)
                                Environment.Exit(0);
                        }
                    }
                }
                if (UpdateDb.IsError)
                {
                    args.Shutdown(UpdateDb);
                    return;
                }
                ClassUtils.FreeAndNull(ref UpdateDb);
            }
            finally
            {
                if (SyncIsFree)
                    SyncDataHelper.DBUnlock();
            }
        }
        private static void CheckLocalDB()
        {
            OperatingSystem os = Environment.OSVersion;
        }
        /// <summary>
        /// Removes a directory with a fixed name that sits next to the application directory,
        /// together with its files. It returns early when there is no path, no parent or no such
        /// directory, and ignores any delete failure.
        /// </summary>
        private static void CheckOldPath()
        {
            string path = WFEnvironnementUtils.DirApplication();
            if (STRUtils.IsEmpty(path)) { return; }
            DirectoryInfo mydir = new DirectoryInfo(path);
            if (mydir.Parent == null) { return; }
            DirectoryInfo odir = new DirectoryInfo(DirUtils.CompleteDirName(mydir.Parent.FullName) + "Valnetia DataPlug");
            if (DirUtils.Exists(odir.FullName) == false) { return; }
            try
            {
                DirUtils.DeleteFiles(odir, true);
                odir.Delete();
            }
            catch { }
        }

        /// <summary>
        /// Main startup sequence. Each failing step calls args.Shutdown and returns, so the steps
        /// after it are skipped and OnFinalize reports the reason.
        /// </summary>
        private static void CurrentApplication_EndInitBehavior(object sender, IOxApplicationArgs args)
        {
            //Test de présence des configs pour v.7.6.0 et plus --> lancement SetupDownload
            if (FilesUtils.Exists(Ox.WinCRUDServices.Helpers.Misc.SageBOTaxConfigFileName()) || FilesUtils.Exists(Ox.WinCRUDServices.Helpers.Misc.SageBOTaxCountryConfigFileName()) || FilesUtils.Exists(Ox.WinCRUDServices.Helpers.Misc.SageBOTaxStateConfigFileName()))
            {
                // With any of the three tax configuration files present, answering No shuts down
                // cleanly. Answering Yes opens the setup download in the shell and exits the
                // process.
                if (System.Windows.Forms.MessageBox.Show(SR.IncompatibleVersionWithTaxConfig, SR.ValnetiaDataPlug, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.No)
                {
                    args.Shutdown(ResultServiceHelper.NewResultOK());
                    return;
                }
                ShellCmdUtils.ShellOpenFile("https://prerelease.valnetia.example/7_85/ValnetiaDataPlugSetupFR.msi");
                Environment.Exit(0);
            }

            ShowSplashForm();
            SetProcessName(SR.Initalize, 100, false);

            SetProcessName(SR.Connection, 100, false);
            // Three database file candidates live in one folder. If none exists, a bundled
            // database is copied for whichever engine answers first.
            string DBFile = Ox.Sys.OxServices.Data.DataHelper.GetDataBasePath() + "MiroVanPlug.mdf";
            string strLocalDB = Ox.Sys.OxServices.Data.DataHelper.GetDataBasePath() + "MiroVanPlugLocalDB.MDF";
            string strSQLServer2019 = Ox.Sys.OxServices.Data.DataHelper.GetDataBasePath() + "MiroVanPlugSQLServer2019.MDF";


            // Tries SQL Server 2019 first. The same test repeats below, so LocalDB 2012 is tried
            // only when this step produced no file.
            if (!FilesUtils.Exists(DBFile) && !FilesUtils.Exists(strSQLServer2019) && !FilesUtils.Exists(strLocalDB))
            {
                SetProcessName(SR.ConnectionSQL2019, 100, false);
                if (DataHelper.SQLServer2019Connection())
                {
                    DataHelper.CopyBDD(FilesResources.MiroVanPlugSQLServer2019, strSQLServer2019);
                }
            }

            if (!FilesUtils.Exists(DBFile) && !FilesUtils.Exists(strSQLServer2019) && !FilesUtils.Exists(strLocalDB))
            {
                SetProcessName(SR.ConnectionSQL2012, 100, false);
                if (DataHelper.SQLLocalDB2012Connection())
                {
                    DataHelper.CopyBDD(FilesResources.MiroVanPlugLocalDB, strLocalDB);
                }
            }

            SetProcessName(SR.ConnectionTest, 100, false);

            // A failed test falls back to DataPlugCopyBDD, which restores only the main database
            // file. The method then stops only if that fallback requested a shutdown.
            IDataResult<bool> BddResult = Ox.Sys.OxServices.Data.DataHelper.TestConnection(new object());
            if (BddResult.Data == false)
            {
                DataPlugCopyBDD(sender, args);
                if (args.ForceShutdown)
                {
                    return;
                }
            }
            ClassUtils.FreeAndNull(ref BddResult);

            try
            {
                // Repair and Shrink are best effort: any exception is swallowed and startup
                // continues.
                IDataBaseEngine DAL = Ox.Sys.OxServices.Data.DataHelper.GetDataBaseEngine(new object());
                DAL.Repair();
                DAL.Shrink();
            }
            catch { }

            #region Paramètres AppDomain
            bool StartScheduler = true;
            bool IdentityLoad = false; string AccountName = string.Empty;
            // Switches are compared upper-cased. NOSCHEDULER must match exactly, while AUTOCONNECT
            // and SERVICEMODE only need to appear in the argument. For example,
            // "autoconnect=Shop1" gives AccountName "Shop1", and "AUTOCONNECT=a=b" splits into
            // three parts and is ignored.
            foreach (string argItem in OxApplication.CurrentApplication.ContextApplication.Args)
            {
                if (argItem.ToUpper() == "NOSCHEDULER") StartScheduler = false;

                if (argItem.ToUpper().Contains("AUTOCONNECT") == true)
                {
                    var args2 = argItem.Split('=');
                    if (args2.Length == 2)
                    {
                        IdentityLoad = true;
                        AccountName = args2[1].Trim();
                    }
                }
                if (argItem.ToUpper().Contains("SERVICEMODE") == true)
                {
                    InnerServicesHelper.ServiceMode = true;
                }
            }
            #endregion Paramètres AppDomain

            #region MAJ Database
            // The database update is skipped in service mode, but a shutdown requested earlier is
            // still honoured on the next line.
            if (!InnerServicesHelper.ServiceMode) DataPlugMajDataBase(sender, args);
            if (args.ForceShutdown) return;
            #endregion

            #region ChooseLanguage
            // Shown only when no installed language was found in BeginInitBehavior. Closing the
            // dialog without OK is treated as a user close, which OnFinalize handles silently.
            if (Settings.Default.FirstStart && Settings.Default.EnableLanguages && _InstalledLanguage == null)
            {
                HideSplashForm();

                using (ChooseLanguageForm Temp = new ChooseLanguageForm())
                {
                    if (Temp.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                    {
                        args.Shutdown(ResultServiceHelper.NewDataResultOk(System.Windows.Forms.CloseReason.UserClosing));
                        return;
                    }
                }
            }
            #endregion ChooseLanguage

            #region LoadContext
            // Assigning the arguments loads the proxy context, and the result is read back through
            // IsError and Result straight away.
            ContextUrl.SetArgsContext = OxApplication.CurrentApplication.ContextApplication.Args; //LOAD CONTEXT PROXY
            if (ContextUrl.IsError)
            {
                args.Shutdown(ResultServiceHelper.NewResult(ContextUrl.Result));
                return;
            }
            #endregion LoadContext

            #region RestoreDB
            // Passed by ref, so this call can clear StartScheduler after a restore; the final
            // value is then stored on the context.
            IResult R = BackupRestoreHelper.NoSchedulerAfterRestore(ref StartScheduler);
            if (R.IsError)
            {
                args.Shutdown(R);
                return;
            }
            OxApplication.CurrentApplication.ContextApplication.StartScheduler = StartScheduler;
            if (OxApplication.CurrentApplication.ContextApplication.ContainsKey("OXCOPIESITE"))
                OxApplication.CurrentApplication.ContextApplication.IsXCopySite = true;
            else
                OxApplication.CurrentApplication.ContextApplication.IsXCopySite = false;
            CheckOldPath();
            #endregion RestoreDB

            try
            {
                // Subscribed before InitAccount so that mode changes or connections raised during
                // account setup are handled.
                OxApplication.CurrentApplication.ContextApplication.Events.OnDataPlugModeChanged += new OxApplicationHandler(Events_OnDataPlugModeChanged);
                OxApplication.CurrentApplication.ContextApplication.Events.OnAfterConnectionIsActive += new OxApplicationHandler(ContextApplication_OnAfterConnectionIsActive);

                int AccountCount = InnerServicesHelper.CountAccountData();

                IResult Result = InnerServicesHelper.InitAccount(AccountCount, IdentityLoad, AccountName);
                // A duplicated-reference status code stops startup even when IsError is false. A
                // ClosedForm status becomes a user close with no message.
                if (Result.IsError || Result.StatusCode == (Int32)ExceptionCodesList.DuplicatedSKUOrOptionRefference)
                {
                    args.Shutdown(Result);
                    return;
                }
                if (Result.StatusCode == (Int32)ExceptionCodesList.ClosedForm)
                {
                    args.Shutdown(ResultServiceHelper.NewDataResultOk(System.Windows.Forms.CloseReason.UserClosing));
                    return;
                }

                // Outside QuickConnect the splash is shown again. In QuickConnect it is shown only
                // at the business-layer state, before the app is running, and when more than one
                // account exists.
                if (OxApplication.CurrentApplication.DataPlugMode != DataPlugModeEnum.QuickConnect || (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.QuickConnect && OxApplication.CurrentApplication.ContextApplication.DataPlugQuickConnectStates == DataPlugQuickConnectStatesEnum.Businesslayer && OxApplication.CurrentApplication.IsRun == false && AccountCount > 1))
                    ShowSplashForm();

                ClassUtils.FreeAndNull(ref Result);
            }
            catch (Exception ex)
            {
                #region ResetFtp
                // 7.13.0.0 Couper le FTP pour pouvoir recalculer le DOwnload (base qui vaut  0 )
                // 8.0.0.0 Correctif : test sur à la fois image,produits,commandes et utilisateurs pour vérifier qu l'on occupe 0 attention bien géré les fermetures du compte ou des services !!!!
                bool Reset = false; // Si erreur de dédut de connexion
                try
                {
                    // Any exception while counting leaves Reset false, so the database is not
                    // deleted.
                    Reset = (WinCRUDServices.Helpers.Misc.ImagesCount(null) == 0 && WinCRUDServices.Helpers.Misc.ProductsCount(null, null) == 0
                        && WinCRUDServices.Helpers.Misc.OrdersCount(null) == 0 && WinCRUDServices.Helpers.Misc.UsersCount(null) == 0);
                }
                catch { Reset = false; }
                try
                {
                    // The database file is deleted and the app restarts only when every count is
                    // zero and the lock is held. Otherwise the exception message becomes the
                    // shutdown reason.
                    if (Reset && SyncDataHelper.DBLock().IsLock == true)
                    {
                        DBFile = Ox.Sys.OxServices.Data.DataHelper.GetDataBasePathFile();
                        if (FilesUtils.Exists(DBFile)) { FileInfo FI = new FileInfo(DBFile); FI.Delete(); }
                        args.Shutdown(ResultServiceHelper.NewError(SR.ResetDatabase));
                        OxApplication.Restart();
                        return;
                    }
                    else { args.Shutdown(OxErrorHelper.GetResultError(OxErrorHelper.GetMessageException(ex, true), ex)); return; }
                }
                finally
                {
                    // Released unconditionally, unlike the SyncIsFree pattern used elsewhere.
                    SyncDataHelper.DBUnlock();
                }
                #endregion ResetFtp
            }
        }
        /// <summary>
        /// Acts only once the application is running. It shows a notice and then restarts with
        /// auto-connect for the current account, marshalled onto the main form's thread when
        /// needed.
        /// </summary>
        private static void Events_OnDataPlugModeChanged(object sender, IOxApplicationArgs args)
        {
            if (OxApplication.IsRunning)
            {
                if (args != null && args.ParentForm != null)
                {
                    InnerServicesHelper.ShowMessage(args.ParentForm,
                       SR.ApplicationRestart,
                       SR.ValnetiaDataPlug,
                       System.Windows.Forms.MessageBoxButtons.OK,
                       System.Windows.Forms.MessageBoxIcon.Asterisk);
                }

                if (OxApplication.CurrentApplication.ContextApplication.MainFormDefined && OxApplication.CurrentApplication.ContextApplication.MainForm.InvokeRequired)
                {
                    OxApplication.CurrentApplication.ContextApplication.MainForm.Invoke(new Action<string>(OxApplication.RestartAutoConnectApplication), InnerServicesHelper.DataAccount.Name);
                }
                else
                {
                    OxApplication.RestartAutoConnectApplication(InnerServicesHelper.DataAccount.Name);
                }
            }
        }
        /// <summary>
        /// In QuickConnect the chosen connector is saved as the default even when empty, while the
        /// unload settings are updated only for a non-empty plugin name.
        /// </summary>
        private static void ContextApplication_OnAfterConnectionIsActive(object sender, IOxApplicationArgs args)
        {
            if (OxApplication.CurrentApplication.DataPlugMode == DataPlugModeEnum.QuickConnect && args != null)
            {
                InnerServicesHelperQuickConnect.SaveDefaultInstalledConnector(args.PluginToLoad);
                if (STRUtils.IsNullOrEmpty(args.PluginToLoad) == false)
                {
                    InnerServicesHelperQuickConnect.UpdateUnloadConnectorsSettings(args.PluginToLoad);
                }
            }
        }
        #endregion

        #region CurrentApplication
        /// <summary>
        /// For a forced shutdown, a CloseReason result of UserClosing returns silently and also
        /// skips the IsError message below. Any other close reason is shown and logged, and then
        /// passes on to the status-code checks.
        /// </summary>
        private static void CurrentApplication_OnFinalize(object sender, IOxApplicationArgs args)
        {
            HideSplashForm();
            Form ContextMainForm = OxApplication.CurrentApplication != null && OxApplication.CurrentApplication.ContextApplication != null ? OxApplication.CurrentApplication.ContextApplication.MainForm : null;

            if (args.ForceShutdown)
            {
                IResult Result = args.GetShutdownReason();
                if (Result is IDataResult<System.Windows.Forms.CloseReason>)
                {
                    if (((IDataResult<System.Windows.Forms.CloseReason>)Result).Data != System.Windows.Forms.CloseReason.UserClosing)
                    {
                        InnerServicesHelper.ShowMessage(ContextMainForm, Result.ErrorDetails, SR.ApplicationIsActif_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        IOxServiceProvider sp = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                        if (sp != null)
                        {
                            ILogErrorAppDomainService _TCPService = (ILogErrorAppDomainService)sp.GetService(typeof(ILogErrorAppDomainService));
                            if (_TCPService != null) //Save Log
                                _TCPService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, Result.ErrorDetails);
                        }
                    }
                    else return; //UserShutdown
                }

                // A lock conflict gets its own message naming the account id. When DataAccount is
                // null, the id comes from Identity.AccountId instead.
                if (Result.StatusCode == (Int32)ExceptionCodesList.LockIsActif)
                {
                    InnerServicesHelper.ShowMessage(ContextMainForm, STRUtils.Format(SR.ProcessLocked, InnerServicesHelper.DataAccount != null ? InnerServicesHelper.DataAccount.Id : InnerServicesHelper.Identity.AccountId), SR.ApplicationIsActif_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    IOxServiceProvider sp = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                    if (sp != null)
                    {
                        ILogErrorAppDomainService _TCPService = (ILogErrorAppDomainService)sp.GetService(typeof(ILogErrorAppDomainService));
                        if (_TCPService != null) //Save Log
                            _TCPService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, STRUtils.Format(SR.ProcessLocked, InnerServicesHelper.DataAccount != null ? InnerServicesHelper.DataAccount.Id : InnerServicesHelper.Identity.AccountId));
                    }
                }
                else
                {
                    if (STRUtils.IsNullOrEmptyOrWhiteSpace(Result.ErrorDetails) == false)
                        InnerServicesHelper.ShowMessage(ContextMainForm, Result.ErrorDetails, SR.ApplicationIsActif_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);

                    IOxServiceProvider sp = OxAppDomainManager.CurrentAppDomainContext.GetServiceProvider();
                    if (sp != null)
                    {
                        ILogErrorAppDomainService _TCPService = (ILogErrorAppDomainService)sp.GetService(typeof(ILogErrorAppDomainService));
                        if (_TCPService != null) //Save Log
                            _TCPService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, Result.ErrorDetails);
                    }
                }
            }
            // Checked separately from ForceShutdown, so an error can add this message after a
            // shutdown message has already been shown.
            if (args.IsError)
            {
                InnerServicesHelper.ShowMessage(ContextMainForm, SR.ApplicationTerminated, SR.ApplicationIsActif_Caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// CurrentApplication_OnError
        /// </summary>
        /// <param name="sender">L' objet qui lance l'exception</param>
        /// <param name="args">L'objet IOxAppDomainErrorArgs qui représente les argument de l'exception</param>
        private static void CurrentApplication_OnError(object sender, IOxAppDomainErrorArgs args)
        {
            Form ContextMainForm = OxApplication.CurrentApplication != null && OxApplication.CurrentApplication.ContextApplication != null ? OxApplication.CurrentApplication.ContextApplication.MainForm : null;
            Form ModalForm = ContextMainForm;
            bool SplashVisible = false;
            // Raised as AsyncOnError, on a pool thread: the splash and the dialog belong to the UI
            // thread (hiding the splash from here deadlocks with it under Mono's X11 driver).
            Form UIForm = splashForm ?? ContextMainForm;
            // Invoke is synchronous: the handler runs again on the form's thread while this call
            // waits, then returns.
            if (UIForm != null && UIForm.InvokeRequired)
            {
                UIForm.Invoke(new OxAppDomainErrorHandler(CurrentApplication_OnError), sender, args);
                return;
            }
            try
            {
                if (SplashFormVisible() == true) { SplashVisible = true; HideSplashForm(); }
                if (ContextMainForm != null)
                {
                    // Every modal owned form gets Abort. ModalForm ends as the last owned form,
                    // modal or not, and becomes the owner of the error dialog.
                    foreach (Form ownedForm in ContextMainForm.OwnedForms)
                    {
                        if (ownedForm.Modal == true)
                            ownedForm.DialogResult = System.Windows.Forms.DialogResult.Abort;

                        ModalForm = ownedForm;
                    }
                }

                DetailExceptionForm.ShowError(ModalForm, args.Result.ErrorDetails, args.Result.Error);
            }
            finally
            {
                // Shows the splash again only if it was visible before, even when showing the
                // error throws.
                if (SplashVisible == true) ShowSplashForm();
            }
        }
        #endregion
        #endregion Events

        #region Application Main

        [STAThread]
        [LoaderOptimization(LoaderOptimization.MultiDomainHost)]
        static void Main(string[] args)
        {
            // EXTERNAL_STOP, matched case-insensitively, opens a named-pipe service at the
            // configured base address with the relative address "ExternalServices". Any failure is
            // swallowed and only leaves lancerListener false.
            bool lancerListener = false;
            bool externalStop = false;
            // Boucle pour vérifier si l'argument est présent
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].ToUpper() == "EXTERNAL_STOP")
                {
                    externalStop = true;
                }
            }
            try
            {
                if (externalStop)
                {
                    ExternalServiceHost = new ServiceHost(typeof(Ox.DataPlug.Application.Classes.ExternalService), (new Uri(Settings.Default.DataplugBaseComAddress)));
                    ExternalServiceHost.AddServiceEndpoint(typeof(IExternalService), new NetNamedPipeBinding(), "ExternalServices");
                    ExternalServiceHost.Open();
                    lancerListener = true;
                }
            }
            catch
            {
                lancerListener = false;
            }

            try
            {
                #region OxApplication
                // The handlers must be attached before OxApplication.Run, which raises them during
                // startup and shutdown.
                OxApplication.CurrentApplication.BeginInitBehavior += new OxApplicationHandler(CurrentApplication_BeginInitBehavior);
                OxApplication.CurrentApplication.EndInitBehavior += new OxApplicationHandler(CurrentApplication_EndInitBehavior);
                OxApplication.CurrentApplication.OnFinalize += new OxApplicationHandler(CurrentApplication_OnFinalize);
                OxApplication.CurrentApplication.AsyncOnError += new OxAppDomainErrorHandler(CurrentApplication_OnError);
                OxApplication.CurrentApplication.CreateMainForm += new OxApplicationHandler(CurrentApplication_CreateMainForm);
                #endregion OxApplication

                // Adds a fixed two-second pause before Run on every start except the first.
                if (Settings.Default.FirstStart == false)
                {
                    System.Threading.Thread.Sleep(2000); //Animation
                }

                OxApplication.Run(args);
            }
            finally
            {
                #region OxServices TCP/IP
                // arrêt du service externe
                if (ExternalServiceHost != null && lancerListener)
                {
                    ExternalServiceHost.Close();
                }
                #endregion OxServices TCP/IP

                // Runs even if Run throws, so the splash form is disposed on every exit through
                // this path.
                CloseSplashForm();
            }
        }

        private static void CurrentApplication_CreateMainForm(object sender, IOxApplicationArgs args)
        {
        }
        #endregion Application Main
    }
}

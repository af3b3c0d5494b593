/*
 * A single static helper that handles the program's data paths, config file, backups and database
 * connections. The static initialiser runs initConfig once, which picks a per-user or all-users
 * installation mode and derives from it the application data folder, the root folder and the
 * config file path. The backup, database-path and config methods later read those results. Config
 * reads and writes go through an XML-serialised ConfigEntity stored in that file: a missing file
 * is seeded from the mode and the registry language, and updates are merged field by field into
 * the stored copy. Connection, driver and engine factories that take no explicit type pass the
 * nested GetWinDriver marker to DriversUtils.
 */
namespace Ox.Sys.OxServices.Data
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.Query;
    using IxdeNia.Sys.ITCData.Data.Query.Configuration;
    using IxdeNia.Sys.ITCData.GenericDrivers.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.ITCData.Utils;
    using IxdeNia.Sys.ITCData.Utils.Classes;
    using IxdeNia.Sys.Utils;
    using IxdeNia.Sys.Utils.Classes;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.Sys.OxServices.Ressources;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.IO;
    using System.Security.Permissions;
    using System.Text;
    using System.Threading;
    using System.Xml;

    public static class DataHelper
    {
        internal const string cst_SepInfosBackupFileName = "_";
        /// <summary>
        /// Marker type handed to DriversUtils by every factory here that takes no explicit type.
        /// Its class attributes, at the end of this class, name a provider configuration type and a
        /// connection-string setting key.
        /// </summary>
        private static Type _typeOfData = typeof(GetWinDriver);
        /// <summary>
        /// Extension of backup files. GetBackupFileName passes it to FilesUtils.ChangeExtention,
        /// while GetBackupDataPlugDemo passes it to AddExtension.
        /// </summary>
        public const string BackupDataPlugExt = ".xgalet";
        internal const string PaternBackupDataPlugExt = "*.xgalet";
        /// <summary>
        /// Backup folder relative to the application data folder. GetDirectoryBackup appends it and
        /// creates the folder on each call.
        /// </summary>
        private const string BackupDataPlug = @"Valnetia\Backup";
        public const string cst_AttachDBFileName = "#ATTACHDBFILENAME#";
        public const string cst_MachineName = "#MACHINENAME#";
        public const string cst_NameInstanceSQLServer = "ValnetiaData";
        /// <summary>
        /// Database folder relative to either the common or the local application data folder. It
        /// is used by the GetPathDataPlug members and becomes the DatabasePath of a seeded config.
        /// </summary>
        public const string cst_DataPlugRootDirBdd = @"Valnetia\DATA\";
        /// <summary>
        /// Default database file name and the last choice of GetFilePathDataPlugBdd, after the SQL
        /// Server 2019 file and the LocalDB 2012 file. It is also the base name at the end of
        /// backup file names.
        /// </summary>
        public const string cst_DataPlugFileData = "MiroVanPlug.mdf";
        public const string cst_DataPlugFileDataLocalDb2012 = "MiroVanPlugLocalDB.MDF";
        /// <summary>
        /// IsLocalDB sets IsSQLServer2019 by looking for this file name inside the connection
        /// string.
        /// </summary>
        public const string cst_DataPlugFileSQLServer2019 = "MiroVanPlugSQLServer2019.MDF";
        /// <summary>
        /// Config file name with no extension. It sits directly under the root folder that
        /// initConfig derives.
        /// </summary>
        private const string cst_ConfigFileName = @"MiroVanPlugConfig";
        private const string cst_AbsoluteDirectoryConfigFileName = @"Valnetia\";
        /// <summary>
        /// All-users candidate config path. initConfig only tests whether this file exists, to help
        /// decide the installation mode.
        /// </summary>
        private static string _RefConfigFile_CommonApplicationData = AllUsersUtils.Dir_CommonApplicationData() + cst_AbsoluteDirectoryConfigFileName + cst_ConfigFileName;
        /// <summary>
        /// Per-user candidate config path. If both candidates exist, initConfig records an error
        /// instead of choosing one.
        /// </summary>
        private static String _RefConfigFile_LocalApplicationData = UserCourant.Dir_LocalApplicationData() + cst_AbsoluteDirectoryConfigFileName + cst_ConfigFileName;

        /// <summary>
        /// Static fields initialise in the order they are written, so the two reference paths above
        /// already exist when initConfig runs. initConfig also fills _InstallationMode,
        /// _ValnetiaApplicationData and _ValnetiaRootDirectory. Those fields are declared below
        /// with no initialiser, so nothing overwrites them. Giving any of them an initialiser would
        /// reset the value initConfig stored, because it would run after this line.
        /// </summary>
        private static IDataResult<string> _AppConfigFileName = initConfig();
        /// <summary>
        /// Application data folder plus Valnetia\. LoadConfig creates this folder before seeding a
        /// new config file.
        /// </summary>
        private static IDataResult<string> _ValnetiaRootDirectory;
        private static IDataResult<string> _ValnetiaApplicationData;
        /// <summary>
        /// Holds an error when both config files exist, otherwise AllUser or MonoUser. The folder
        /// results copy its error state.
        /// </summary>
        private static IDataResult<OxInstallationMode> _InstallationMode;

        /// <summary>
        /// Read-only view of the mode chosen by initConfig. CopyRegistryToConfigFile reads it when
        /// seeding a config.
        /// </summary>
        public static IDataResult<OxInstallationMode> InstallationMode
        {
            get
            {
                return _InstallationMode;
            }
        }

        /// <summary>
        /// Path used by every config method. It starts as computed by initConfig and can be
        /// replaced through LoadConfigFromFile.
        /// </summary>
        public static IDataResult<string> AppConfigFile
        {
            get
            {
                return _AppConfigFileName;
            }
        }

        public static IDataResult<string> ValnetiaRootDirectory
        {
            get
            {
                return _ValnetiaRootDirectory;
            }
        }

        public static IDataResult<string> ValnetiaApplicationData
        {
            get
            {
                return _ValnetiaApplicationData;
            }
        }

        /// <summary>
        /// LoadConfigFromFile
        /// </summary>
        /// <param name="path"></param>
        public static void LoadConfigFromFile(string path)
        {
            // Only the config path changes; the mode and the root folder keep the values
            // initConfig set. If the new file is missing, LoadConfig therefore creates the
            // initConfig root folder, not the folder of the new path.
            _AppConfigFileName = ResultServiceHelper.NewDataResultOk(path);
        }

        #region private methodes

        /// <summary>
        /// Runs once, as the initialiser of _AppConfigFileName. It returns the config file path
        /// and, as side effects, stores the mode and both folder results.
        /// </summary>
        private static IDataResult<string> initConfig()
        {
            var sb = new StringBuilder();
            //Je mode par défaut comme un monoUSer 
            if (FilesUtils.Exists(_RefConfigFile_CommonApplicationData))
            {
                // An existing all-users file means AllUser only when no per-user file exists as
                // well. Both files at once give an error whose message names both paths.
                if (FilesUtils.Exists(_RefConfigFile_LocalApplicationData))
                {
                    _InstallationMode = ResultServiceHelper.NewDataResultEmptyError<OxInstallationMode>(_RefConfigFile_LocalApplicationData + ", "
                        + _RefConfigFile_CommonApplicationData + " duplicate file config.");
                } else
                {
                    _InstallationMode = ResultServiceHelper.NewDataResultOk(OxInstallationMode.AllUser);
                }
            } else if (FilesUtils.Exists(_RefConfigFile_LocalApplicationData))
            {
                // Only the per-user file exists, so the installation is treated as single-user.
                _InstallationMode = ResultServiceHelper.NewDataResultOk(OxInstallationMode.MonoUser);
            } else
            {
                // Neither file exists, so the registry decides. The value ALL gives AllUser; any
                // other non-empty value, an empty value or a failed read gives MonoUser.
                try
                {
                    string mode = RegistryHelper.ReadModeInstallationRegistry();
                    if (!STRUtils.IsNullOrEmpty(mode))
                    {
                        _InstallationMode = ResultServiceHelper.NewDataResultOk((mode == "ALL") ? OxInstallationMode.AllUser : OxInstallationMode.MonoUser);
                    } else
                    {
                        _InstallationMode = ResultServiceHelper.NewDataResultOk(OxInstallationMode.MonoUser);
                    }
                } catch
                {
                    _InstallationMode = ResultServiceHelper.NewDataResultOk(OxInstallationMode.MonoUser);
                }
            }
            // On a duplicate config, the error is copied into both folder results and into the
            // returned path. Later methods that check IsError, such as GetDirectoryBackup and
            // LoadConfig, then fail with that same error.
            if (_InstallationMode.IsError)
            {
                _ValnetiaApplicationData = ResultServiceHelper.NewDataResultEmpty<string>(_InstallationMode);
                _ValnetiaRootDirectory = ResultServiceHelper.NewDataResultEmpty<string>(_InstallationMode);
                return ResultServiceHelper.NewDataResultEmpty<string>(_InstallationMode);
            }
            // Common application data is the base folder for AllUser; local application data is
            // the base for MonoUser.
            if (_InstallationMode.Data == OxInstallationMode.AllUser)
            {
                sb.Append(AllUsersUtils.Dir_CommonApplicationData());
            } else
            {
                sb.Append(UserCourant.Dir_LocalApplicationData());
            }
            // The base folder passes through CompleteDirName before the Valnetia\ part is appended
            // to it by concatenation.
            _ValnetiaApplicationData = ResultServiceHelper.NewDataResultOk(DirUtils.CompleteDirName(sb.ToString()));
            // The root is the application data folder plus "Valnetia\", and the config file is
            // that root plus "MiroVanPlugConfig". For example, "<LocalAppData>\" gives
            // "<LocalAppData>\Valnetia\MiroVanPlugConfig".
            _ValnetiaRootDirectory = ResultServiceHelper.NewDataResultOk(_ValnetiaApplicationData.Data + cst_AbsoluteDirectoryConfigFileName);

            return ResultServiceHelper.NewDataResultOk(_ValnetiaRootDirectory.Data + cst_ConfigFileName);
        }

        #endregion private methodes

        public static IMiroVanBaseBackupList GetBackupFiles(DirectoryInfo root)
        {
            return new MiroVanBaseBackupList(root);
        }

        /// <summary>
        /// GetBackupPathFileName
        /// </summary>
        /// <param name="dataVersion"></param>
        /// <returns></returns>
        public static IDataResult<string> GetBackupPathFileName(Version dataVersion)
        {
            // The backup folder is resolved, and created if needed, before the name is built. A
            // folder error is returned as an empty string result that carries the same error.
            using (IDataResult<DirectoryInfo> dirRes = GetDirectoryBackup())
            {
                if (dirRes.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmpty<string>(dirRes);
                }
                return ResultServiceHelper.NewDataResultOk(GetBackupPathFileName(dirRes.Data, dataVersion));
            }
        }


        public static string GetBackupFileName()
        {
            // Uses the entry assembly's file version as the data version, so the name follows the
            // running program.
            return DataHelper.GetBackupFileName(new Version(StandardAttributeUtils.GetAssemblyFileVersion(AssemblyUtils.GetEntryAssembly())));
        }

        public static string GetBackupFileName(Version dataVersion)
        {
            StringBuilder nameBackup = new StringBuilder();
            nameBackup.Append(DateUtils.NowTemplateDateTimeFileLong());
            nameBackup.Append(cst_SepInfosBackupFileName);
            nameBackup.Append(STRUtils.StringReplace(dataVersion.ToString(), ".", cst_SepInfosBackupFileName, default(TTypeReplace)));
            nameBackup.Append(cst_SepInfosBackupFileName);
            nameBackup.Append(DataHelper.cst_DataPlugFileData);
            return FilesUtils.ChangeExtention(nameBackup.ToString(), BackupDataPlugExt);
        }

        /// <summary>
        /// Returns a full path in the backup folder, with the caller's demo file name as the last
        /// part. It uses AddExtension where GetBackupFileName uses ChangeExtention.
        /// </summary>
        public static IDataResult<string> GetBackupDataPlugDemo(string demoFileName)
        {
            string fileName;
            using (IDataResult<DirectoryInfo> rootRes = GetDirectoryBackup())
            {
                if (rootRes.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmpty<string>(rootRes);
                }
                Version dataVersion = new Version(StandardAttributeUtils.GetAssemblyFileVersion(AssemblyUtils.GetEntryAssembly()));
                // The folder from GetDirectoryBackup is checked before use. A null or missing
                // folder throws instead of returning an error result.
                if (rootRes.Data == null)
                {
                    throw new OxArgumentNullException("root");
                }
                if (dataVersion == null)
                {
                    throw new OxArgumentNullException("dataVersion");
                }
                if (!rootRes.Data.Exists)
                {
                    throw new OxArgumentException(rootRes.Data.FullName + " not exist");
                }
                System.Text.StringBuilder nameBackup = new System.Text.StringBuilder(DirUtils.CompleteDirName(rootRes.Data.FullName));
                nameBackup.Append(DateUtils.NowTemplateDateTimeFileLong());
                nameBackup.Append(cst_SepInfosBackupFileName);
                nameBackup.Append(STRUtils.StringReplace(dataVersion.ToString(), ".", cst_SepInfosBackupFileName, default(TTypeReplace)));
                nameBackup.Append(cst_SepInfosBackupFileName);
                nameBackup.Append(demoFileName);
                // The path is assembled inside the using block, so the directory result is
                // disposed before the Ok result is created.
                fileName = FilesUtils.AddExtension(nameBackup.ToString(), BackupDataPlugExt).ToString();
            }
            return ResultServiceHelper.NewDataResultOk(fileName);
        }

        /// <summary>
        /// GetBackupPathFileName
        /// </summary>
        /// <returns></returns>
        public static IDataResult<string> GetBackupPathFileName()
        {
            // Same as the versioned overload but with the entry assembly's version, resolved
            // through GetBackupPathFileName(DirectoryInfo).
            using (IDataResult<DirectoryInfo> dirRes = GetDirectoryBackup())
            {
                if (dirRes.IsError)
                {
                    return ResultServiceHelper.NewDataResultEmpty<string>(dirRes);
                }
                return ResultServiceHelper.NewDataResultOk(GetBackupPathFileName(dirRes.Data));
            }
            
        }

        /// <summary>
        /// GetBackupPathFileName
        /// </summary>
        /// <param name="root"></param>
        /// <returns></returns>
        public static String GetBackupPathFileName(DirectoryInfo root)
        {
            // Reads the running program's file version, then defers to the overload that validates
            // the folder.
            Version dataVersion = new Version(StandardAttributeUtils.GetAssemblyFileVersion(AssemblyUtils.GetEntryAssembly()));
            return GetBackupPathFileName(root, dataVersion);
        }

        /// <summary>
        /// GetDirectoryBackup
        /// </summary>
        /// <returns></returns>
        public static IDataResult<DirectoryInfo> GetDirectoryBackup()
        {
            // Fails with the application data error when initConfig found both config files.
            if (_ValnetiaApplicationData.IsError)
            {
                return ResultServiceHelper.NewDataResultEmpty<DirectoryInfo>(_ValnetiaApplicationData);
            }

            // The path is passed through CompleteDirName both before and after Valnetia\Backup is
            // appended. For example, <LocalAppData>\ gives <LocalAppData>\Valnetia\Backup.
            string newRoot = DirUtils.CompleteDirName(DirUtils.CompleteDirName(_ValnetiaApplicationData.Data) + BackupDataPlug);
            // Directory.CreateDirectory does nothing when the folder already exists. Creating it
            // here lets the DirectoryInfo overloads pass their existence check.
            Directory.CreateDirectory(newRoot);
            return ResultServiceHelper.NewDataResultOk(new DirectoryInfo(newRoot));
        }

        /// <summary>
        /// GetBackupPathFileName
        /// </summary>
        /// <param name="root"></param>
        /// <param name="dataVersion"></param>
        /// <returns></returns>
        public static String GetBackupPathFileName(DirectoryInfo root, Version dataVersion)
        {
            // A null argument or a folder that does not exist throws, unlike the IDataResult
            // overloads, which return error results.
            if (root == null)
            {
                throw new OxArgumentNullException("root");
            }
            if (dataVersion == null)
            {
                throw new OxArgumentNullException("dataVersion");
            }
            if (!root.Exists)
            {
                throw new OxArgumentException(root.FullName + " not exist");
            }
            // The folder path followed by the bare name from GetBackupFileName. The timestamp is
            // taken at this call.
            System.Text.StringBuilder nameBackup = new System.Text.StringBuilder(DirUtils.CompleteDirName(root.FullName));
            nameBackup.Append(GetBackupFileName(dataVersion));
            return nameBackup.ToString();
        }

        /// <summary>
        /// IsSQLServer2019
        /// </summary>
        public static bool IsSQLServer2019
        {
            get
            {
                return _isSQLServer2019;
            }
        }

        /// <summary>
        /// Cache filled on the first read of IsLocalDB; null means not yet probed.
        /// </summary>
        private static bool? _isLocalDB = null;
        /// <summary>
        /// Set only as a side effect of IsLocalDB's first read, so IsSQLServer2019 returns false
        /// until IsLocalDB has been read once.
        /// </summary>
        private static bool _isSQLServer2019 = false;
        /// <summary>
        /// IsLocalDB
        /// </summary>
        public static bool IsLocalDB
        {
            get
            {
                // The first read gets a connection from NewDbConnection with no context and
                // records whether it is a SqlConnection. It also checks the connection string for
                // the SQL Server 2019 file name. Later reads return the cached value without
                // creating a connection.
                if (!_isLocalDB.HasValue)
                {
                    using (var conn = NewDbConnection(null))
                    {
                        _isLocalDB = conn is SqlConnection;
                        if (_isLocalDB.HasValue)
                        {
                            _isSQLServer2019 = conn.ConnectionString.Contains(DataHelper.cst_DataPlugFileSQLServer2019);
                        } else
                        {
                            _isSQLServer2019 = false;
                        }
                    }
                }
                return _isLocalDB.Value;
            }
        }

        /// <summary>
        /// SQLLocalDB2012Connection
        /// </summary>
        /// <returns></returns>
        public static bool SQLLocalDB2012Connection()
        {
            // Probes a LocalDB v11.0 instance by opening and closing a connection to master with
            // Windows authentication. Any exception, including a missing instance, gives false.
            try
            {
                using (var conne = new System.Data.SqlClient.SqlConnection(@"Data Source=(LocalDB)\v11.0;Initial Catalog=master;Integrated Security=True"))
                {
                    conne.Open();
                    conne.Close();
                }
                return true;
            } catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when the connection opens; any failure is caught and reported as
        /// false.
        /// </summary>
        public static bool SQLServer2019Connection()
        {
            try
            {
               // Probes the VALNETIA named instance on this machine, using the same
               // open-then-close test.
               using (var conne = new System.Data.SqlClient.SqlConnection(STRUtils.Format("Data Source={0}\\VALNETIA;Initial Catalog=master;Integrated Security=True", System.Environment.MachineName)))
                {
                    
                    conne.Open();
                    conne.Close();
                }
                return true;
            } catch
            {
                return false;
            }
        }


        /// <summary>
        /// Ensures the folder exists, then returns either the folder or a database file path inside
        /// it. A failed folder creation returns code 500 with the folder as data and the exception
        /// attached.
        /// </summary>
        public static IDataResult<string> GetFilePathDataPlugBdd(string pathDir, bool includFileName)
        {
            if (!DirUtils.Exists(pathDir))
            {
                try
                {
                    DirUtils.CreateDirectory(pathDir);
                } catch (Exception ex)
                {
                    return new DataResultService<String>(pathDir, 500, STRUtils.Format(SR.DataHelper_UnableCreateDirectory, pathDir), ex);
                }
            }
            if (includFileName)
            {
                // With a file name requested, the first existing file wins: the SQL Server 2019
                // file, then the LocalDB 2012 file. If neither exists, the default file name is
                // returned even though that file may not exist. pathDir is concatenated directly,
                // so callers pass a folder ending in a separator, as the cst_DataPlugRootDirBdd
                // paths do.
                if (FilesUtils.Exists(pathDir + DataHelper.cst_DataPlugFileSQLServer2019))
                {
                    // The chosen path is stored in the static dataBasePath field before it is
                    // returned.
                    dataBasePath = pathDir + DataHelper.cst_DataPlugFileSQLServer2019;

                } else if (FilesUtils.Exists(pathDir + DataHelper.cst_DataPlugFileDataLocalDb2012))
                {
                    dataBasePath = pathDir + DataHelper.cst_DataPlugFileDataLocalDb2012;
                } else
                {
                    dataBasePath = pathDir + DataHelper.cst_DataPlugFileData;
                }
                return new DataResultService<string>(dataBasePath,
                200);
            } else
            {
                return new DataResultService<String>(pathDir, 200);
            }
        }

        public static IDataBaseEngine GetDataBaseEngine(Object context)
        {
            ITCManagerDriver managerDriver = NewITCManagerDriver(context);
            // The manager is disposed only when the driver offers no engine or creating the engine
            // throws. The exception is then rethrown unchanged.
            try
            {
                if (managerDriver.Driver.DataBaseEngineIsAvailable)
                {
                    // The engine keeps a reference to the manager, which stays open after the
                    // engine is returned.
                    IDataBaseEngine dataBaseEngine = managerDriver.Driver.NewDataBaseEngine();
                    dataBaseEngine.Manager = managerDriver;
                    return dataBaseEngine;
                }
                // Thrown inside the try, so the catch below disposes the manager before the
                // exception propagates.
                throw new OxTechnicalException("IDataBaseEngine not implemented");
            }
            catch
            {
                managerDriver.Dispose();
                throw;
            }
        }

        /// <summary>
        /// GetPathDataPlugDataAllUser
        /// </summary>
        public static String GetPathDataPlugDataAllUser
        {
            get
            {
                // Common application data plus Valnetia\DATA\. No folder is created here.
                return AllUsersUtils.Dir_CommonApplicationData() + DataHelper.cst_DataPlugRootDirBdd;
            }
        }

        /// <summary>
        /// GetPathDataPlugDataCurrentUser
        /// </summary>
        public static String GetPathDataPlugDataCurrentUser
        {
            get
            {
                // Local application data plus Valnetia\DATA\. No folder is created here.
                return UserCourant.Dir_LocalApplicationData() + DataHelper.cst_DataPlugRootDirBdd;
            }
        }

        /// <summary>
        /// GetPathDataPlugBddAllUser
        /// </summary>
        public static IDataResult<string> GetPathDataPlugBddAllUser()
        {
            // Returns the all-users folder only, created if missing. GetDataBasePath uses it when
            // the config cannot be loaded.
            return GetFilePathDataPlugBdd(AllUsersUtils.Dir_CommonApplicationData() + DataHelper.cst_DataPlugRootDirBdd, false);
        }

        /// <summary>
        /// GetFilePathDataPlugBddCurrentUser
        /// </summary>
        public static IDataResult<string> GetFilePathDataPlugBddCurrentUser()
        {
            // Returns a database file path in the per-user folder, picking the file the same way
            // GetFilePathDataPlugBdd does.
            return GetFilePathDataPlugBdd(UserCourant.Dir_LocalApplicationData() + DataHelper.cst_DataPlugRootDirBdd, true);
        }


        public static ITCManagerDriver NewITCManagerDriver(object context, Type typeOfData, TransactionIsolation isolation)
        {
            // Passes the caller's marker type and isolation level straight to DriversUtils.
            return DriversUtils.NewITCManagerDriver(context, typeOfData, isolation);
        }

        /// <summary>
        /// DataBaseEngineIsAvailable
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static Boolean DataBaseEngineIsAvailable(Object context)
        {
            // A manager is created only to read this flag and is disposed right after.
            using (ITCManagerDriver manager = NewITCManagerDriver(context))
            {
                return manager.Driver.DataBaseEngineIsAvailable;    
            }
            
        }

        /// <summary>
        /// NewITCManagerDriver
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static ITCManagerDriver NewITCManagerDriver(object context, Type typeOfData)
        {
            // Read committed is the isolation level used by the overloads that take none.
            return DriversUtils.NewITCManagerDriver(context, typeOfData, TransactionIsolation.ti_ReadCommitted);
        }

        /// <summary>
        /// NewITCManagerDriver
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static ITCManagerDriver NewITCManagerDriver(object context)
        {
            return DriversUtils.NewITCManagerDriver(context, _typeOfData, TransactionIsolation.ti_ReadCommitted);
        }

        /// <summary>
        /// NewDbConnection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static IDbConnection NewDbConnection(object context)
        {
            // Gets the connection from DriversUtils for the marker type. The caller disposes it,
            // as IsLocalDB does.
            return DriversUtils.GetDBConnection(context, _typeOfData);
        }

        /// <summary>
        /// NewManagerDriver
        /// </summary>
        /// <param name="context"></param>
        /// <param name="isolation"></param>
        /// <returns></returns>
        public static ITCManagerDriver NewManagerDriver(object context, TransactionIsolation isolation)
        {
            // Same as NewITCManagerDriver(context), but with an isolation level chosen by the
            // caller.
            return DriversUtils.NewITCManagerDriver(context, _typeOfData, isolation);
        }


        /// <summary>
        /// testConnection
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static IDataResult<bool> TestConnection(object context)
        {
            // Maps the driver test to a boolean result: true with code 200, or false with code 500
            // plus the driver's error message and exception.
            using (TestConnectionResult testConnect = DriversUtils.TestConnection(context, _typeOfData))
            {
                if (testConnect.IsOK)
                {
                    return new DataResultService<bool>(true, 200);
                } else
                {
                    string mess = testConnect.Error.Message;
                    return new DataResultService<bool>(false, 500, mess, testConnect.Error);
                }
            }
        }

        public static IDataResult<bool> CopyBDD(byte[] fileData, string destination)
        {
            // An array that CollectionUtils.IsElementArray rejects throws OxArgumentNullException
            // before any file is touched.
            if (!CollectionUtils.IsElementArray(fileData))
            {
                throw new OxArgumentNullException("fileData");
            }

            string dir = FilesUtils.ExtractDirFileName(destination);
            if (!DirUtils.Exists(dir))
            {
                DirUtils.CreateDirectory(dir);
            }
            // FileMode.Create replaces any existing file at destination. A failed open returns
            // false carrying that result's error. On success the whole array is written and the
            // stream closed before the true result.
            using (IDataResult<FileStream> resFile = OxFileUtils.GetFileStream(destination, FileMode.Create, FileAccess.ReadWrite))
            {
                if (resFile.IsError)
                {
                    return new DataResultService<bool>(false, resFile);
                }
                resFile.Data.Write(fileData, 0, fileData.Length);
                resFile.Data.Close();
                return new DataResultService<bool>(true, 200);
            }
        }

        /// <summary>
        /// LoadDataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dataTable"></param>
        /// <param name="values"></param>
        public static void LoadDataTable(object context, string sql, DataTable dataTable, params KeyValuePair<string, object>[] values)
        {
            using (ITCManagerDriver manager = NewITCManagerDriver(context))
            {
                // Each call opens its own manager and query at read committed. Every key/value
                // pair becomes a command parameter built by the manager.
                using (ITCDataTableQuery query = new ITCDataTableQuery(manager.Driver, manager.StrConnectionString, TransactionIsolation.ti_ReadCommitted))
                {
                    var cmd = new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.tr_Select);
                    foreach (KeyValuePair<string, object> item in values)
                    {
                        cmd.AddParametre(manager.NewDataParameter(item.Key, item.Value));
                    }
                    DataTable myTable = query.Select(cmd);
                    // The target table is emptied first, then loaded with OverwriteChanges, so the
                    // loaded rows have matching current and original values.
                    dataTable.Clear();
                    dataTable.Load(myTable.CreateDataReader(), LoadOption.OverwriteChanges);
                }
            }
        }

        /// <summary>
        /// LoadDataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dataTable"></param>
        public static void LoadDataTable(object context, string sql, DataTable dataTable)
        {
            using (ITCManagerDriver manager = NewITCManagerDriver(context))
            {
                using (ITCDataTableQuery query = new ITCDataTableQuery(manager.Driver, manager.StrConnectionString, TransactionIsolation.ti_ReadCommitted))
                {
                    var myTable = query.Select(new ITCSQLCommande(sql, CommandType.Text, ITCTypeRequete.tr_Select));
                    // Unlike the parameterised overload, this one neither clears the table nor
                    // passes a LoadOption. Rows are added to the existing ones, or merged with
                    // them, under Load's default option.
                    dataTable.Load(myTable.CreateDataReader());
                }
            }
        }

        /// <summary>
        /// This wrapper and the ones below assert member-access reflection permission and hand the
        /// work to DataServiceHelper unchanged.
        /// </summary>
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult RestoreDataBaseWait(string fileName, DataBaseWaitHandler callBack, object argument)
        {
            return DataServiceHelper.RestoreDataBaseWait(fileName, callBack, argument);
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IDataResult<IOxInfoVersXDataBase> InfoDataBase()
        {
            return DataServiceHelper.InfoDataBase();
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult RestoreDataBase(string fileName)
        {
            return DataServiceHelper.RestoreDataBase(fileName);
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult MajDataBaseWait(DataBaseWaitHandler callBack, object argument)
        {
            return DataServiceHelper.MajDataBaseWait(callBack, argument);
        }
        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IResult MajDataBase()
        {
            return DataServiceHelper.MajDataBase();
        }

        [ReflectionPermission(SecurityAction.Assert, Flags = ReflectionPermissionFlag.MemberAccess)]
        public static IOxVersXService GetService()
        {
            return DataServiceHelper.GetService();
        }

        #region Config

        #region Config methods

        /// <summary>
        /// Loads the current configuration
        /// </summary>
        /// <returns>The current config</returns>
        public static IDataResult<ConfigEntity> LoadConfig()
        {
            // A config path error from initConfig is passed through before any file access.
            if (AppConfigFile.IsError)
            {
                return ResultServiceHelper.NewDataResultEmpty<ConfigEntity>(AppConfigFile);
            }
            // A missing file is seeded first: the root folder is created, then
            // CopyRegistryToConfigFile writes defaults from the installation mode and the registry
            // language.
            if (!FilesUtils.Exists(AppConfigFile.Data))
            {
                DirUtils.CreateDirectory(_ValnetiaRootDirectory.Data );
                CopyRegistryToConfigFile();
            }
            
            GetFileStream filestream = FilesUtils.NewFileStream(AppConfigFile.Data, FileMode.Open, FileAccess.Read, false);
            // A stream that fails to open skips deserialisation and reaches the 500 result below,
            // which carries the stream's error.
            if (!filestream.IsError)
            {
                try
                {
                    return new DataResultService<ConfigEntity>((ConfigEntity) SerializationUtils.LoadObjectXMLFromStream(filestream, typeof(ConfigEntity)), 200);
                }
                catch
                {
                    // A file that cannot be deserialised is deleted, so the next call seeds a new
                    // one. This call falls through to the 500 result.
                    if (FilesUtils.Exists(AppConfigFile.Data))
                    {
                        FileInfo file = new FileInfo(AppConfigFile.Data);
                        file.Delete();
                    }
                }
                finally
                {
                    filestream.Dispose();
                }
            }
            return new DataResultService<ConfigEntity>(null, 500,  filestream.Error != null ? filestream.Error.Message : null, filestream.Error);
        }

        /// <summary>
        /// Saves a new configuration
        /// </summary>
        /// <param name="configEntity">the configuration to save</param>
        /// <returns>Succeeds if saved</returns>
        public static IResult WriteConfig(ConfigEntity configEntity)
        {
            // Works as a merge: fields left null or empty in configEntity keep their stored
            // values. This lets callers such as SetUpdateFlag and SetDataBasePath send only the
            // field they change.
            if (AppConfigFile.IsError)
            {
                return ResultServiceHelper.NewResult(AppConfigFile);
            }

            // Trying to open the existing file decides the path taken. If the open fails, there is
            // no stored copy to merge and configEntity is written whole.
            GetFileStream fileStream = FilesUtils.NewFileStream(AppConfigFile.Data, FileMode.Open, FileAccess.ReadWrite, false);
            if (fileStream.IsError)
            {
                try
                {
                    // Create makes or truncates the file, and configEntity is serialised as given,
                    // its unset fields included.
                    fileStream = FilesUtils.NewFileStream(AppConfigFile.Data, FileMode.Create, FileAccess.Write, false);
                    if (!fileStream.IsError)
                    {
                        SerializationUtils.SaveXMLToStream(typeof(ConfigEntity), configEntity, fileStream);
                    }
                    else
                    {
                        return new DataResultService<bool>(false, 500, fileStream.Error.Message, fileStream.Error);
                    }
                } finally
                {
                    ClassUtils.FreeAndNull(ref fileStream);
                }
            }
            else
            {
                try
                {
                    ConfigEntity currentEntity;
                    try
                    {
                        // Only non-empty strings and nullable values that have a value override
                        // stored ones. For example, an entity with only CheckAppUpdate = false
                        // changes that field and keeps Token, IsAllUsers, DatabasePath and
                        // Language.
                        currentEntity = (ConfigEntity)SerializationUtils.LoadObjectXMLFromStream(fileStream, typeof(ConfigEntity));
                        if (!STRUtils.IsNullOrEmpty(configEntity.Token) && configEntity.Token != currentEntity.Token)
                        {
                            currentEntity.Token = configEntity.Token;
                        }
                        if (configEntity.IsAllUsers.HasValue && configEntity.IsAllUsers != currentEntity.IsAllUsers)
                        {
                            currentEntity.IsAllUsers = configEntity.IsAllUsers;
                        }
                        if (!STRUtils.IsNullOrEmpty(configEntity.DatabasePath) && configEntity.DatabasePath != currentEntity.DatabasePath)
                        {
                            currentEntity.DatabasePath = configEntity.DatabasePath;
                        }

                        if (!STRUtils.IsNullOrEmpty(configEntity.Language) && configEntity.Language != currentEntity.Language)
                        {
                            currentEntity.Language = configEntity.Language;
                        }
                        if (configEntity.CheckAppUpdate.HasValue && configEntity.CheckAppUpdate != currentEntity.CheckAppUpdate)
                        {
                            currentEntity.CheckAppUpdate = configEntity.CheckAppUpdate;
                        }
                    } finally
                    {
                        // The read stream is freed before the file is reopened with Create, which
                        // truncates it for the merged entity.
                        ClassUtils.FreeAndNull(ref fileStream);
                    }

                    try
                    {
                        fileStream = FilesUtils.NewFileStream(AppConfigFile.Data, FileMode.Create, FileAccess.Write, false);
                        if (!fileStream.IsError)
                        {
                            SerializationUtils.SaveXMLToStream(typeof(ConfigEntity), currentEntity, fileStream);
                        } else
                        {
                            return new DataResultService<bool>(false, 500, fileStream.Error.Message, fileStream.Error);
                        }
                    } finally
                    {
                        ClassUtils.FreeAndNull(ref fileStream);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception while reading, merging or writing deletes the config file and
                    // returns 500 with the exception. LoadConfig then seeds a fresh file on its
                    // next call.
                    if (FilesUtils.Exists(AppConfigFile.Data))
                    {
                        FileInfo file = new FileInfo(AppConfigFile.Data);
                        file.Delete();
                    }
                    return new DataResultService<bool>(false, 500, ex.Message, ex);
                }
            }
            return new DataResultService<bool>(true, 200);
        }

        /// <summary>
        /// Seeds a new config from the installation mode. Nothing is written when the mode is an
        /// error, and every exception is swallowed, so LoadConfig then tries to open whatever file
        /// exists.
        /// </summary>
        private static void CopyRegistryToConfigFile()
        {
            try
            {
                if (InstallationMode.IsOk)
                {
                    
                    using (var configEntity = new ConfigEntity())
                    {
                        // DatabasePath receives the folder form, Valnetia\DATA\ under common or
                        // local application data, matching the mode.
                        configEntity.DatabasePath = (InstallationMode.Data == OxInstallationMode.AllUser)
                        ? DataHelper.GetPathDataPlugDataAllUser
                        : DataHelper.GetPathDataPlugDataCurrentUser;
                        configEntity.IsAllUsers = (InstallationMode.Data == OxInstallationMode.AllUser);
                        configEntity.Language = RegistryHelper.ReadLanguageRegistry();
                        // The file is still missing at this point, so WriteConfig takes its create
                        // path and writes this entity whole.
                        WriteConfig(configEntity);
                    }
                } 
            } catch
            {
            }
        }

        #endregion Config methods

        #region Config utils methods

        /// <summary>
        /// Defines the AutoUpdateFlag value
        /// </summary>
        public static bool GetUpdateFlag()
        {
            // An unreadable config counts as disabled; a config with no CheckAppUpdate value
            // counts as enabled.
            IDataResult<ConfigEntity> conf = LoadConfig();
            if (conf.IsError)
            {
                return false;
            } else
            {
                if(conf.Data.CheckAppUpdate == null)
                {
                    return true;
                }
                return conf.Data.CheckAppUpdate.Value;
            }
        }

        /// <summary>
        /// Gets the current language on which the software will check the updates
        /// </summary>
        /// <returns>The language</returns>
        public static string GetInstalledLanguage()
        {
            IDataResult<ConfigEntity> conf = LoadConfig();
            if (!conf.IsError && !STRUtils.IsNullOrEmpty(conf.Data.Language))
            {
                return conf.Data.Language;
            }
            // Used when the config fails to load or has no language: the two-letter code of the
            // current thread's UI culture.
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName ;
        }

        /// <summary>
        /// Gets the current IsAllUsers value
        /// </summary>
        /// <returns>true or false, depending on the configuration</returns>
        public static bool? GetIsAllUsers()
        {
            IDataResult<ConfigEntity> conf = LoadConfig();
            if (!conf.IsError)
            {
                // Returns null both when IsAllUsers was never stored and, through the else branch,
                // when the config cannot be loaded.
                return conf.Data.IsAllUsers;
            } else
            {
                return null;
            }
        }
        /// <summary>
        /// Get the GUID
        /// </summary>
        /// <returns></returns>
        public static string GetToken()
        {
            IDataResult<ConfigEntity> conf = LoadConfig();
            if (!conf.IsError)
            {
                // Returns null when the config cannot be loaded, the same as when no token was
                // stored.
                return conf.Data.Token ;
            }else
            {
                return null;
            }
        }

        /// <summary>
        /// Return database path file
        /// </summary>
        /// <returns></returns>
        public static string GetDataBasePathFile()
        {
            // Combines GetDataBasePath's folder with the file choice of GetFilePathDataPlugBdd,
            // which also creates the folder if missing. If that creation fails, the result data is
            // still the folder, so the folder is what gets returned.
            return GetFilePathDataPlugBdd(GetDataBasePath(), true).Data;
        }

        /// <summary>
        /// Last file path chosen by GetFilePathDataPlugBdd, held in one static field for all
        /// callers.
        /// </summary>
        private static string dataBasePath = null;

        /// <summary>
        /// Return database path directory
        /// </summary>
        /// <returns></returns>
        public static string GetDataBasePath()
        {
            IDataResult<ConfigEntity> conf = LoadConfig();
            if (!conf.IsError)
            {
                // The stored path is normalised with CompleteDirName before file names are
                // appended to it.
                return DirUtils.CompleteDirName(conf.Data.DatabasePath);
            } else
            {
                // On a config error, the all-users database folder is used and created if missing.
                return DirUtils.CompleteDirName(GetPathDataPlugBddAllUser().Data);
            }
        }

        /// <summary>
        /// Defines the AutoUpdateFlag value
        /// </summary>
        public static void SetUpdateFlag(bool update)
        {
            using (var configEntity = new ConfigEntity())
            {
                // Only CheckAppUpdate is set. When the file exists, WriteConfig's merge keeps the
                // other stored fields; when it does not, the entity is written as is, with those
                // fields empty.
                configEntity.CheckAppUpdate = update;
                WriteConfig(configEntity);
            }
        }

        /// <summary>
        /// Define database path directory
        /// </summary>
        /// <param name="databasePath"></param>
        public static void SetDataBasePath(string databasePath)
        {
            using (var configEntity = new ConfigEntity())
            {
                // A null or empty path leaves the stored DatabasePath unchanged when the config
                // file exists, because WriteConfig skips empty strings.
                configEntity.DatabasePath = databasePath;
                WriteConfig(configEntity);
            }
        }

        #endregion Config utils methods

        #endregion Config

        public static bool UserConfigSettingDefaultLanguageExist()
        {
            try
            {
                Boolean result = false;
                // Looks under the per-user Valnetia folder for Ox.DataPlug.Application.* folders.
                // In each one it looks for a subfolder named exactly after the entry assembly's
                // file version, for example 3.2.0.1. Any exception, such as a missing folder,
                // returns false.
                string[] listDirContext = Directory.GetDirectories(UserCourant.Dir_LocalApplicationData() + cst_AbsoluteDirectoryConfigFileName, "Ox.DataPlug.Application.*", SearchOption.TopDirectoryOnly);
                Version version = new Version(StandardAttributeUtils.GetAssemblyFileVersion(AssemblyUtils.GetEntryAssembly()));
                foreach (string contextDir in listDirContext)
                {
                    string[] dirs = Directory.GetDirectories(contextDir, version.ToString(), SearchOption.TopDirectoryOnly);
                    if (dirs.Length > 0)
                    {
                        // Only the first matching version folder in each context folder is read.
                        string confPath = Path.Combine(new DirectoryInfo(dirs[0]).FullName, "user.config");
                        if (File.Exists(confPath))
                        {
                            XmlDocument doc = new XmlDocument();
                            // With no XmlResolver, external entities or DTDs referenced by the
                            // file are not fetched while loading.
                            doc.XmlResolver = null;
                            doc.Load(confPath);
                            XmlNode node = doc.SelectSingleNode("/configuration/userSettings/Ox.DataPlug.Application.Properties.Settings/setting[@name='SoftDefaultLanguage']");
                            // The setting counts only when the node exists and has a child, such
                            // as a value element. result is set rather than returned, so the
                            // remaining context folders are still scanned.
                            if (node != null && node.FirstChild != null)
                            {
                                result = true;
                            }
                        }
                    }
                }
                return result;
            } catch
            {
                return false;
            }
        }

        #region fabrique

        /// <summary>
        /// NewProviderConnection
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static IOxdbProviderConnection NewProviderConnection(IOxDbConnection connection, OxdbProviderMode mode)
        {
            // The factories in this region expose interface types and construct the Ox connection
            // classes directly, passing their arguments on unchanged.
            return new OxdbProviderConnection(connection, mode);
        }

        public static IOxdbProviderConnection NewProviderConnection(IOxDbConnection readWriteConnection)
        {
            return new OxdbProviderConnection(readWriteConnection);
        }

        public static IOxdbProviderConnection NewProviderConnection(IOxDbConnection readConnection, IOxDbConnection writeConnection)
        {
            return new OxdbProviderConnection(readConnection, writeConnection);
        }

        public static IOxDbConnection NewOxOdbcConnection(string connectionString, IOxProviderBuilderDbSchema builderDbSchemaName)
        {
            return new OxOdbcConnection(connectionString, builderDbSchemaName);
        }

        public static IOxDbConnection NewOxOdbcConnection(string connectionString, IOxProviderBuilderDbSchema builderDbSchemaName, IOxProviderBuilderSqlCommand providerBuilderSqlCommand)
        {
            return new OxOdbcConnection(connectionString, builderDbSchemaName, providerBuilderSqlCommand);
        }

        public static IOxDbConnection NewOxOdbcConnection(string connectionString)
        {
            return new OxOdbcConnection(connectionString);
        }
        public static IOxDbConnection NewOxSqlConnection(string connectionString)
        {
            return new OxSqlConnection(connectionString);
        }

        public static IOxDbConnectionBuilder NewBuilderConnection(ITCManagerDriver contex)
        {
            return new OxConnectionBuilder(contex);
        }

        #endregion fabrique

        
      
        /// <summary>
        /// Empty marker class: only its two attributes matter. They name the provider configuration
        /// type and the ConnectionString configuration key, and _typeOfData hands this type to
        /// DriversUtils.
        /// </summary>
        [ProviderConfigurationQueryAttribute(typeof(ITCProviderDataPlugConnexion))]
        [FileConfigQueryAttribute("ConnectionString")]
        sealed class GetWinDriver
        {
        }
    }
}

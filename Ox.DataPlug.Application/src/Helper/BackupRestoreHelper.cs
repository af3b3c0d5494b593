/*
 * Creates and restores zip-style archives of the application's data folder, the directory returned
 * by DataHelper.GetDataBasePath(). Backup and Restore run on a background worker and forward the
 * compressor's percentage to it. When DataHelper.IsLocalDB is set, both detach the database first,
 * so its files are closed while they are archived or replaced. Restore can leave a marker file
 * that NoSchedulerAfterRestore reads at the next start to turn every scheduled task off and then
 * delete the marker. DeleteFileAttributeInfo clears file attributes, and can delete, over a whole
 * tree for both paths.
 */
using DevExpress.XtraEditors;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices.Helpers;
using Valnetia.Framework.Compression;
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxComponentModel;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxServices.Contracts;

namespace Ox.DataPlug.Application.Helper
{
    /// <summary>
    /// DataPlug BackupRestoreHelper class
    /// </summary>
    public class BackupRestoreHelper
    {
        #region Properties
        public static string NoSchedulerStartupFileFullName { get; private set; }
        static BackupRestoreHelper()
        {
            // The path is worked out once, when the type is first used, so a later change of the
            // data folder is not picked up here.
            NoSchedulerStartupFileFullName = Path.Combine(DataHelper.GetDataBasePath(), "NOSCHEDULER.startup");
        }
        #endregion

        #region Methods (Public)
        public static IResult Backup(string destinationPath, IOxBackgroundWorker backgroundWorker, bool excludePictures = false, bool includeTasksLogs = false)
        {
            Misc.DeleteTempFiles(InnerServicesHelper.Identity);
            string dbDataPath = DataHelper.GetDataBasePath();
            Compression compressor = new Compression();
            compressor.ExcludePicturesFromArchive = excludePictures;
            // The flag is inverted: task logs are left out of the archive unless the caller asks
            // for them.
            compressor.ExcludeTasksLogs = !includeTasksLogs;
            IResult result = ResultServiceHelper.NewResultOK();
            // Resets attributes to Normal on every file under the data folder without deleting
            // anything, so read-only or hidden files do not block compression.
            DeleteFileAttributeInfo(new DirectoryInfo(dbDataPath));
            // The handler runs during CompressDirectory. Once the worker reports a pending cancel,
            // it sets the compressor's Cancel flag to stop the archive.
            compressor.FileProgress += new Compression.ProgressEventHandler((long percent) =>
            {
                backgroundWorker.ReportProgress(Convert.ToInt32(percent));
                if (backgroundWorker.CancellationPending)
                {
                    compressor.Cancel = true;
                    result = ResultServiceHelper.NewResultOK();
                }
            });
            try
            {
                //detach mdf databases
                if (DataHelper.IsLocalDB)
                {
                    try
                    {
                        using (IDbConnection connection = DataHelper.NewDbConnection(null))
                        {
                            IDbCommand command = connection.CreateCommand();
                            connection.Open();
                            string databaseName = connection.Database;
                            // A name written inside [ ] needs ] doubled, and a name inside quotes
                            // needs ' doubled. For example, a]b becomes [a]]b], and O'Hare becomes
                            // 'O''Hare'.
                            string bracketedName = databaseName.Replace("]", "]]");
                            string quotedName = databaseName.Replace("'", "''");
                            // Purges scheduler history that ended more than a month ago, before
                            // the archive is made.
                            command.CommandText = "DELETE FROM [SchedulerTaskHistory] WHERE EndDate < DATEADD(MONTH,-1, Getdate()) ;";
                            command.ExecuteNonQuery();
                            // Shrinks the database file with id 2 to a target of 1 MB.
                            command.CommandText = "DBCC SHRINKFILE (2 , 1) ";
                            command.ExecuteNonQuery();
                            // The database cannot be set to single user or detached while this
                            // connection is using it, so the connection moves to master first.
                            command.CommandText = "USE master";
                            command.ExecuteNonQuery();
                            // ROLLBACK IMMEDIATE ends other sessions' open transactions so the
                            // detach that follows is not blocked.
                            command.CommandText = string.Format("ALTER DATABASE [{0}] \r\n SET SINGLE_USER WITH ROLLBACK IMMEDIATE", bracketedName);
                            command.ExecuteNonQuery();
                            command.CommandText = string.Format("exec sp_detach_db '{0}'", quotedName);
                            command.ExecuteNonQuery();
                            // Waits three seconds after the detach before the folder is read.
                            Thread.Sleep(3000);
                            result = compressor.CompressDirectory(dbDataPath, destinationPath);
                            // Reattaches the database and opens it to all users again once the
                            // archive has been written.
                            command.CommandText = string.Format("exec sp_attach_db '{0}', '{0}'", quotedName);
                            command.ExecuteNonQuery();
                            command.CommandText = string.Format("ALTER DATABASE [{0}] \r\n SET MULTI_USER", bracketedName);
                            command.ExecuteNonQuery();
                            connection.Close();

                            Thread.Sleep(3000);
                        }
                    }
                    catch (Exception ex)
                    {
                        result = ResultServiceHelper.NewError(ex.Message);
                    }
                }
                //backup source database files & compress it
                else
                {
                    result = compressor.CompressDirectory(dbDataPath, destinationPath);
                }

                //check the result
                if (!backgroundWorker.CancellationPending && !compressor.FileExistsInArchive(destinationPath, "MiroVanPlugSQLServer2019.MDF"))
                {
                    if (!compressor.FileExistsInArchive(destinationPath, DataHelper.IsLocalDB ? "MiroVanPlugLocalDB.MDF" : "MiroVanPlug.mdf"))
                    {
                        // With no database file inside, the archive is of no use, so it is deleted
                        // and an error is returned at once.
                        File.Delete(destinationPath);
                        return ResultServiceHelper.NewError(string.Format(SR.FileBackupError, "database.mdf"));
                    }
                    if (!File.Exists(destinationPath))
                    {
                        result = ResultServiceHelper.NewError(string.Format(SR.FileBackupError, destinationPath));
                    }
                }
            }
            catch (Exception error)
            {
                // A failure that was already recorded is shown to the user before the exception
                // message replaces it as the result.
                if (!result.IsOk)
                {
                    Program.HideSplashForm();
                    MessageBox.Show(result.ErrorDetails, SR.BackupWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Program.ShowSplashForm();
                }
                result = ResultServiceHelper.NewError(error.Message);
            }
            // Warnings are shown here and still returned as the result. The splash form is hidden
            // around the box and shown again afterwards.
            if (result.IsWarning)
            {
                Program.HideSplashForm();
                MessageBox.Show(result.ErrorDetails, SR.BackupWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Program.ShowSplashForm();
            }
            return result;
        }

        public static IResult Restore(string sourcePath, IOxBackgroundWorker backgroundWorker, bool disableScheduledTasks = false)
        {
            IResult result = ResultServiceHelper.NewResultOK();
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(DataHelper.GetDataBasePath());
                // The trailing backslash is trimmed so the path can serve as the target name for
                // Directory.Move.
                string dataFolderDirName = directoryInfo.FullName.TrimEnd('\\');
                // Both work folders sit next to the data folder. A data folder at a drive root has
                // no Parent, which throws, and the outer catch returns that as an error.
                string dataTmpFolderPath = Path.Combine(directoryInfo.Parent.FullName, "DATA_TMP"); //temp path to decompress archive
                string dataBackFolderPath = Path.Combine(directoryInfo.Parent.FullName, "DATA_BKP"); 
                bool dataFolderMoved = false;

                if (!DirUtils.Exists(dataTmpFolderPath))
                {
                    DirUtils.CreateDirectory(dataTmpFolderPath);
                }
             
                Compression compressor = new Compression();
                compressor.FileProgress += new Compression.ProgressEventHandler((long percent) =>
                {
                    backgroundWorker.ReportProgress(Convert.ToInt32(percent));
                });
                compressor.DecompressToDirectory(sourcePath, dataTmpFolderPath);

                // An archive that decompresses to nothing is treated as an error, and the live
                // data folder is left untouched.
                if (!Directory.Exists(dataTmpFolderPath) || Directory.GetFileSystemEntries(dataTmpFolderPath).Length == 0)
                {
                    result = ResultServiceHelper.FormatNewError("File not found after decompress" + dataTmpFolderPath);
                }
                try
                {
                    if (result.IsError)
                    {
                        if (Directory.Exists(dataTmpFolderPath))
                        {
                            DeleteFileAttributeInfo(new DirectoryInfo(dataTmpFolderPath), true);
                        }
                        return result;
                    }
                    //detach mdf databases
                    if (DataHelper.IsLocalDB)
                    {
                        using (IDbConnection connection = DataHelper.NewDbConnection(null))
                        {
                            using (IDbCommand command = connection.CreateCommand())
                            {
                                connection.Open();
                                string databaseName = connection.Database;
                                command.CommandText = "USE master";
                                command.ExecuteNonQuery();
                                command.CommandText = string.Format("ALTER DATABASE [{0}] \r\n SET SINGLE_USER WITH ROLLBACK IMMEDIATE", databaseName.Replace("]", "]]"));
                                command.ExecuteNonQuery();
                                command.CommandText = string.Format("exec sp_detach_db '{0}'", databaseName.Replace("'", "''"));
                                command.ExecuteNonQuery();
                            }
                        }
                    }

                    // Swap order: first the live folder becomes DATA_BKP, then the flag is set,
                    // then DATA_TMP takes the data folder's name. The catch below uses the flag to
                    // know whether there is a backup to put back.
                    directoryInfo.MoveTo(dataBackFolderPath);
                    dataFolderMoved = true;
                    Directory.Move(dataTmpFolderPath, dataFolderDirName);
                    //delete backup folder; the restore is already in place, so a leftover entry is not undone
                    try
                    {
                        // Once the new data is in place, failing to delete the old copy is
                        // ignored, so the restore still succeeds.
                        DeleteFileAttributeInfo(new DirectoryInfo(dataBackFolderPath), true);
                    }
                    catch { }

                    if (disableScheduledTasks)
                    {
                        // An existing marker is kept as it is. Its presence is what
                        // NoSchedulerAfterRestore checks, not its text.
                        if (!File.Exists(NoSchedulerStartupFileFullName))
                        {
                            using (FileStream fs = File.Create(NoSchedulerStartupFileFullName))
                            {
                                var noSchedulerStartupFileContent = new UTF8Encoding(true).GetBytes("Do not delete this file as it is being used for next application start to disable scheduler");
                                fs.Write(noSchedulerStartupFileContent, 0, noSchedulerStartupFileContent.Length);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception error)
                {
                    // The new folder is only deleted when the backup still exists, so there is
                    // never a state with no data folder at all. A DATA_BKP left by an earlier
                    // restore is not this run's backup, so it is not put back.
                    if (dataFolderMoved && Directory.Exists(dataFolderDirName.ToString()) && Directory.Exists(dataBackFolderPath))
                    {
                        DeleteFileAttributeInfo(new DirectoryInfo(dataFolderDirName), true);
                    }
                    if (dataFolderMoved && Directory.Exists(dataBackFolderPath))
                    {
                        // Puts this run's backup folder back under the data folder's name.
                        Directory.Move(dataBackFolderPath, dataFolderDirName);
                    }
                    if (Directory.Exists(dataTmpFolderPath))
                    {
                        DeleteFileAttributeInfo(new DirectoryInfo(dataTmpFolderPath), true);
                    }
                    return ResultServiceHelper.NewError(error.Message);
                }
                finally
                {
                    // Runs on every path through the inner try. After a successful swap DATA_TMP
                    // no longer exists, so this only removes what is left after an error.
                    if (Directory.Exists(dataTmpFolderPath))
                    {
                        Directory.Delete(dataTmpFolderPath, true);
                    }
                }
            }
            catch (Exception ex)
            {
                return ResultServiceHelper.NewError(ex.Message);
            }
        }
        #endregion

        #region Methods (Private)
        /// <summary>
        /// Works depth first: children are handled before their parent, so with delete set, a
        /// directory is already empty when its own Delete runs. An error on one child is ignored
        /// and the loop moves on. The parent's Delete then throws to the caller if that child is
        /// still there.
        /// </summary>
        private static void DeleteFileAttributeInfo(FileSystemInfo fileSystemInfo, bool delete = false)
        {
            var directoryInfo = fileSystemInfo as DirectoryInfo;
            if (directoryInfo != null)
            {
                var systemInfos = directoryInfo.GetFileSystemInfos();
                for (long i = 0; i < systemInfos.Length; i++)
                {
                    try
                    {
                        DeleteFileAttributeInfo(systemInfos[i], delete);
                    }
                    catch { }
                }
            }
            // Normal clears read-only and other attributes that would otherwise stop Delete.
            fileSystemInfo.Attributes = FileAttributes.Normal;
            if (delete)
            {
                fileSystemInfo.Delete();
            }
        }
        #endregion

        /// <summary>
        /// Runs at startup. If the marker file exists, it sets startScheduler to false through the
        /// ref parameter and sets Active = 0 on every TasksSettings row.
        /// </summary>
        internal static IResult NoSchedulerAfterRestore(ref bool startScheduler)
        {
            //Restore did not ask for launching app, might be scheduled restore try to disable scheduler at startup
            IResult result = ResultServiceHelper.NewResultOK();
            try
            {
                if (File.Exists(NoSchedulerStartupFileFullName))
                {
                    startScheduler = false;
                    using (IDbConnection connection = DataHelper.NewDbConnection(null))
                    {
                        using (IDbCommand command = connection.CreateCommand())
                        {
                            connection.Open();
                            command.CommandText = "UPDATE [TasksSettings] SET [Active] = 0";
                            command.ExecuteNonQuery();
                        }
                    }
                    // The marker is deleted only after the update succeeds. If the update fails,
                    // the marker stays and the next start tries again.
                    File.Delete(NoSchedulerStartupFileFullName);
                }
                
            }
            catch (Exception ex)
            {
                // The failure is returned with the SR.RestoreNoScheduler text in front.
                // startScheduler may already be false by this point.
                result = ResultServiceHelper.NewError(SR.RestoreNoScheduler + ex.Message);
            }
            return result;
        }
    }
}

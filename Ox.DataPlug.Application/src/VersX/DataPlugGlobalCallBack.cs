/*
 * Wraps a database version upgrade with a safety copy. Init backs up the database file only when
 * the controller runs in the ProductVersX context, backup on upgrade is not disabled and the
 * database engine is available, and keeps the backup file name and result in instance fields.
 * RollBack checks the same conditions and reads those fields to restore that file, so it relies on
 * Init having run first on the same instance. Execute does no work. Backup and restore both show
 * progress text through Program.SetProcessName.
 */
using Ox.CommonApplicationServices.Helper;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System;

namespace Ox.DataPlug.Application.VersX
{
    public sealed class DataPlugGlobalCallBack : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Backup file path written by Init and read by RollBack as the restore source.
        /// </summary>
        private string fileNameBackup;
        /// <summary>
        /// Outcome of the Init backup; RollBack restores only when it is not an error, and
        /// otherwise returns a BackupError warning.
        /// </summary>
        private IResult resultBackup;

        /// <summary>
        /// Copies the given backup file onto the path from DataHelper.GetDataBasePathFile and
        /// reports success; the manager argument is not read.
        /// </summary>
        private static IResult RestorDataBase(IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver manager, string backupName)
        {
            var filenameBD = DataHelper.GetDataBasePathFile();
            IxdeNia.Sys.Utils.DirUtils.CopyFile(backupName, filenameBD, true);
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Builds a backup file name from the data version and runs BackupRestoreHelper.Backup with
        /// a worker that reports progress. Returns the file name with code 200 when the backup
        /// result is OK, 300 when it is neither an error nor OK, or an empty error result on
        /// failure.
        /// </summary>
        private static IDataResult<string> BakupDataBase(IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver manager, Version dataVersion)
        {
            using (IDataResult<string> drfileName = DataHelper.GetBackupPathFileName(dataVersion))
            {
                if (drfileName.IsError)
                {
                    // The name lookup failed, so its error is passed on with no file name.
                    return ResultServiceHelper.NewDataResultEmpty<string>(drfileName);
                }
                // Read before the using block disposes the lookup result.
                var fileName = drfileName.Data;
                using (var bw = new OxBackgroundWorker())
                {
                    bw.WorkerReportsProgress = true;
                    bw.ProgressChanged += (sender, e)
                        =>
                            {
                                // A negative percentage marks the verification phase, which is
                                // shown without a number; for example, -1 shows the verifying
                                // text, while 40 shows the backup text followed by 40%.
                                if (e.ProgressPercentage < 0)
                                {
                                    Program.SetProcessName(SR.VerifyingBackupFile, true);
                                    return;
                                }
                                Program.SetProcessName(string.Format("{0} {1}%", SR.BackupInProgress, e.ProgressPercentage), true);
                            };


                    IResult imInitIsProgress = BackupRestoreHelper.Backup(fileName, bw, false, false);
                    if (imInitIsProgress.IsError)
                    {
                        return ResultServiceHelper.NewDataResultEmptyError<string>(imInitIsProgress.ErrorDetails);
                    }
                    else
                    {
                        return new DataResultService<string>(fileName, imInitIsProgress.IsOk ? 200 : 300);
                    }
                }
            }
        }
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // All three conditions must hold, and RollBack repeats them, so a rollback restores
            // only where this backup was attempted.
            if (((IOxDbVerXControler)sender).ContextVerX == OxDbVerXContext.ProductVersX && !DataApplicationHelper.IsBackupDisabledOnUpgrade() && args.ManagerDriver.Driver.DataBaseEngineIsAvailable)
            {
                var res = BakupDataBase(args.ManagerDriver, args.CurrentDbVersion);
                this.fileNameBackup = res.Data;
                this.resultBackup = res;
                return res;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            if (((IOxDbVerXControler)sender).ContextVerX == OxDbVerXContext.ProductVersX && !DataApplicationHelper.IsBackupDisabledOnUpgrade() && args.ManagerDriver.Driver.DataBaseEngineIsAvailable)
            {
                if (!resultBackup.IsError)
                {
                    using (var bw = new OxBackgroundWorker())
                    {
                        bw.WorkerReportsProgress = true;
                        bw.ProgressChanged += (background, e) =>
                        {
                            // The two checks exclude each other: the deleted-file marker in
                            // UserState switches to the file-deleted message, and any other or
                            // null state shows restore progress.
                            if (e.UserState == null || (e.UserState != null && e.UserState.ToString() != SR.RestoreFileDeletedUserState))
                            {
                                Program.SetProcessName(string.Format("{0}{1}%", SR.RestoreInProgress, e.ProgressPercentage), true);
                            }
                            if (e.UserState != null && e.UserState.ToString() == SR.RestoreFileDeletedUserState)
                            {
                                Program.SetProcessName(string.Format("{0}{1}%", SR.RestoreFileDeleted, e.ProgressPercentage), true);
                            }
                        };


                        IResult imInitIsProgress = BackupRestoreHelper.Restore(this.fileNameBackup, bw, false);
                        if (imInitIsProgress.IsError)
                        {
                            // A failed restore returns no file name but carries the restore error.
                            return new DataResultService<string>(default(string), imInitIsProgress);
                        }
                        return new DataResultService<string>(fileNameBackup);
                    }
                }
                else
                {
                    return ResultServiceHelper.NewWarning("BackupError");
                }
            }
            return ResultServiceHelper.NewResultOK();
        }
    }
}

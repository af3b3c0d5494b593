using System;
using System.IO;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Application.VersX._1_50_ConnectorSchemaUpdate
	/// Classe de mise à jour des données.
	/// (oOo) DataPlug - Juil. 2017 -
    /// Class   : _1_50_ConnectorSchemaUpdate
	/// </summary>
	internal sealed class _1_50_ConnectorSchemaUpdate : AbstractDbVerXCallBack
	{
        /// <summary>
        /// Filled by Init and read again by Execute. Execute therefore depends on Init having run
        /// first on the same instance.
        /// </summary>
        private DepthDirectoryInfo _DephDirectoryInfos;

        #region IOxDbVersXCallBack

        /// <summary>
        /// Méthode Init
        /// Backup des fichiers actuels.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            try
            {
                // The database folder is used as the root for both the backup copy and the later
                // delete.
                string dataPath         = DirUtils.CompleteDirName(DataHelper.GetDataBasePath());
                _DephDirectoryInfos     = DirUtils.GetDepthDirectoryInfo(dataPath);
                string backupDir        = dataPath + @"Old\";
                DirUtils.CreateDirectory(backupDir);
                // The current version becomes a folder name with dots replaced by underscores. For
                // example, version 1.40 writes to Old\1_40\Schema\ under the data folder.
                backupDir           = backupDir + args.CurrentDbVersion.ToString().StringReplace(".", "_") + @"\Schema\";
                DirUtils.CreateDirectory(backupDir);
                // A depth of Int32.MaxValue takes in every subfolder, so nested .oximport files
                // are backed up too.
                foreach (FileInfo fi in _DephDirectoryInfos.GetFileInfo(Int32.MaxValue, "*.oximport"))
                {
                    // Overwrite is enabled, so running the step again replaces any earlier backup
                    // of the same version. The subfolder path is kept, so files with the same name
                    // in different subfolders get separate backup files.
                    string relPath = fi.FullName.StartsWith(dataPath, StringComparison.OrdinalIgnoreCase)
                        ? fi.FullName.Substring(dataPath.Length) : fi.Name;
                    string target = backupDir + relPath + ".old";
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    fi.CopyTo(target, true);
                }
                return ResultServiceHelper.NewResultOK();
            }
            catch(Exception ex)
            {
                // Any failure during backup, whether in creating a folder or copying a file, is
                // returned as result 300 instead of being thrown.
                return new ResultService(300, "Impossible de créer le backup", ex);
            }

        }

        /// <summary>
        /// Méthode Execute.
        /// Supprime tous les fichiers connecteurs liée au schéma existant.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // This searches with the same depth and pattern as the backup in Init, so only files
            // that Init copied are deleted, unless files change between the two calls.
            foreach (FileInfo fi in _DephDirectoryInfos.GetFileInfo(Int32.MaxValue, "*.oximport"))
            {
                fi.Delete();
            }
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

/*
 * Reads the directory tree for the database path during Init and keeps the result in a field; the
 * other callbacks are inherited from AbstractDbVerXCallBack. The path from
 * DataHelper.GetDataBasePath is passed through DirUtils.CompleteDirName before
 * DirUtils.GetDepthDirectoryInfo reads it. Init returns success whatever the scan found.
 */
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices;
using IxdeNia.Sys.Utils;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Lit l'arborescence du répertoire de la base de données.
    /// </summary>
    internal sealed class _3_50_CheckSageSchema : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Set only by Init; it stays null until Init has run.
        /// </summary>
        DepthDirectoryInfo _DephDirectoryInfos;
        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            //use the database directory.
            string _DataPath = DataHelper.GetDataBasePath();
            string _ParentPath = DirUtils.CompleteDirName(_DataPath);



            _DephDirectoryInfos = DirUtils.GetDepthDirectoryInfo(_ParentPath);

          


            return ResultServiceHelper.NewResultOK();
        }

    }
}

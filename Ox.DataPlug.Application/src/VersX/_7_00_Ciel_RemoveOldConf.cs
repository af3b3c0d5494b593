/*
 * Removes files with the .CielImport extension from the import schema directory tree and widens
 * two CielSettings columns to nvarchar(35). The constructor works out the root folder, Init takes
 * a snapshot of the matching files, and Execute deletes that snapshot before running the two ALTER
 * statements.
 */
using System.IO;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.WinCRUDServices.Helpers;

namespace Ox.DataPlug.Application.VersX
    {
    internal sealed class _7_00_Ciel_RemoveOldConf : AbstractDbVerXCallBack
        {
        string[] _files;
        string _path;
        const string _startItemCategory = @"ALTER TABLE CielSettings ALTER COLUMN StartItemCategory nvarchar(35);";
        const string _endItemCategory = @"ALTER TABLE CielSettings ALTER COLUMN EndItemCategory nvarchar(35);";

        public _7_00_Ciel_RemoveOldConf ()
            {
            var lo_fi = new FileInfo (Misc.CielProductImportSchemaFileName (0, null));
            // Builds the schema file path for account 0 only to find where such files live, then
            // goes up one level so the search in Init covers that parent and all its
            // subdirectories.
            _path = lo_fi.Directory.Parent.FullName;
            }

        public override IResult Init (object sender, IOxDbVersXCallBackArgs args)
            {
            // A missing folder gives an empty array, so Execute deletes nothing but still runs
            // both ALTERs.
            if (Directory.Exists (_path))
                _files = Directory.GetFiles (_path, "*.CielImport", SearchOption.AllDirectories);
            else
                _files = new string[0];

            return ResultServiceHelper.NewResultOK ();
            }

        public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
            {
            // Deletes only the files found at Init time; files that appear afterwards are left in
            // place.
            foreach (var lo_file in _files)
                File.Delete (lo_file);

            // Both ALTER results are ignored, so this step reports OK whatever row count they
            // return.
            using (var to_command = new ITCSQLCommande (_startItemCategory, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_command);

            using (var to_command = new ITCSQLCommande (_endItemCategory, System.Data.CommandType.Text, ITCTypeRequete.Execute))
                ITCManagerDriver.ExecuteNonQuery (args.ManagerDriver, to_command);

            return ResultServiceHelper.NewResultOK ();
            }
        }
    }

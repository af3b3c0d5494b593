/*
 * Widens the CUSTOMIZEDFIELD column of EBPMAPCHARACTERISTICS to nvarchar(125) NULL, but only when
 * that column exists. Init runs the existence check and stores it in _Exists; Execute, called
 * afterwards, runs the ALTER or returns success without doing anything.
 */
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _8_15_EBPMapCharacAlterColumnSize : AbstractDbVerXCallBack
    {
        /// <summary>
        /// The CASE expression yields a row with 1 or 0, so the scalar is never empty.
        /// </summary>
        private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'EBPMAPCHARACTERISTICS' and column_name = 'CUSTOMIZEDFIELD')) then 1 else 0 end";
        private const string cst_AlterAddIsDefault = "ALTER TABLE EBPMAPCHARACTERISTICS ALTER COLUMN CUSTOMIZEDFIELD [nvarchar](125) NULL";

        private bool _Exists;

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Unknown))
            {
                // A non-int scalar gives null, which leaves _Exists false, so Execute changes
                // nothing.
                var res = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (res != null)
                    if (res == 1)
                        _Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists)
            {
                using (var sqlCmd = new ITCSQLCommande(cst_AlterAddIsDefault, CommandType.Text, ITCTypeRequete.Unknown))
                {
                    // Any non-zero count from the driver is taken as success; zero returns the
                    // database-update error.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) != 0)
                        return ResultServiceHelper.NewResultOK();

                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else return ResultServiceHelper.NewResultOK();
        }
    }
}

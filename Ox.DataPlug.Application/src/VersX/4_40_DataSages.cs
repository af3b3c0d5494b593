/*
 * Two settings upgrades, each adding one nullable nvarchar column: WarehouseSales, 13 characters,
 * to CielSettings, and NominalCodeCarriage, 8 characters, to SageUKSettings. Both derive from
 * AbstractDbVerXCallBack and override Init to return OK. In Execute each runs its single ALTER
 * through ITCManagerDriver.ExecuteNonQuery and returns OK for a nonzero count or the
 * ErrorUpdatingDatabase error for zero.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _4_40_DataCielSettingsUpdate
        : AbstractDbVerXCallBack
    {
        private const string cst_AlterAddWarehouseSales = "ALTER TABLE CielSettings ADD WarehouseSales [nvarchar](13) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The result is returned from inside the using block, and the command is still
            // disposed as the return leaves the block.
            using (var cmd = new ITCSQLCommande(cst_AlterAddWarehouseSales, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 )
                    return ResultServiceHelper.NewResultOK();
                else
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
        }
    }

    internal sealed class _4_50_DataSageUKSettingsUpdate
        : AbstractDbVerXCallBack
    {
        private const string cst_AlterAddNominalCodeCarriage = "ALTER TABLE SageUKSettings ADD NominalCodeCarriage [nvarchar](8) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_AlterAddNominalCodeCarriage, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                // A nonzero count such as -1 or 1 is success; only 0 gives the error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 )
                    return ResultServiceHelper.NewResultOK();
                else
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
        }
    }
}

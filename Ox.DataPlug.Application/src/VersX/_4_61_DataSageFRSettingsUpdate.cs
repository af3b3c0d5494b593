/*
 * Adds the nullable FindCategory bit column to SageFRSettings. The step derives from
 * AbstractDbVerXCallBack and overrides Init to return OK. Execute runs the single ALTER and
 * returns OK for a nonzero count from the driver or the ErrorUpdatingDatabase error for zero.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    internal sealed class _4_61_DataSageFRSettingsUpdate
        : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Declared NULL so that rows already in SageFRSettings need no value for the new column.
        /// </summary>
        private const string cst_AlterColAddFindCategory = "ALTER TABLE SageFRSettings ADD FindCategory [BIT] NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_AlterColAddFindCategory, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0 )
                    return ResultServiceHelper.NewResultOK();
                else
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
            }
        }
    }
}

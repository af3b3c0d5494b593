/*
 * Adds the nullable MapDeliveryPointID column, text of up to 35 characters, to
 * SageFRExportOrdersSettings as a database upgrade step. The ALTER runs in Init, so Execute has
 * nothing left to do and reports success.
 */
using Ox.Sys;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _4_74_DataSageFRExportOrdersSettings : AbstractDbVerXCallBack
    {
        #region Fields

        private const string cst_AlterAddDeliveryPoint = "ALTER TABLE SageFRExportOrdersSettings ADD [MapDeliveryPointID] [nvarchar](35) NULL";

        #endregion

        #region Methods

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_AlterAddDeliveryPoint, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                // Only a nonzero driver return counts as success. A zero return drops out of the
                // using block, which disposes the command, and then returns the generic update
                // error.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, aITCSQLCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
            }

            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}

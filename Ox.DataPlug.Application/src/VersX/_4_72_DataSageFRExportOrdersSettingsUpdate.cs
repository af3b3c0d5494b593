/*
 * Adds the nullable CategorySalesEUTI column to the SageFRExportOrdersSettings table as one step
 * of a database upgrade run through the Init and Execute callbacks. The schema change happens in
 * Init, and Execute only reports success.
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
    internal sealed class _4_72_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Fields

        private const string cst_AlterAddCategorySalesEUPlusTax = "ALTER TABLE SageFRExportOrdersSettings ADD [CategorySalesEUTI] [nvarchar](35) NULL";

        #endregion

        #region Methods

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande aITCSQLCommande = new ITCSQLCommande(cst_AlterAddCategorySalesEUPlusTax, System.Data.CommandType.Text, ITCTypeRequete.Normal))
            {
                // Success is judged only by a nonzero return from the driver. A zero return leaves
                // the using block and falls through to the error result below.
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

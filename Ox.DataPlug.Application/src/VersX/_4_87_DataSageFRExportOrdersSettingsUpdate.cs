/*
 * Adds a nullable bit column DoNotCreateCustomerAccount to the SageFRExportOrdersSettings table
 * during the Init step of a database update callback. Execute makes no change and always reports
 * success.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _4_87_DataSageFRExportOrdersSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Constantes privees

        /// <summary>
        /// Declared NULL, so rows already in the table get NULL and need no default value.
        /// </summary>
        private const string cst_AlterAddDoNotCreateCustomerAccount = @"ALTER TABLE SageFRExportOrdersSettings ADD [DoNotCreateCustomerAccount] [bit] NULL";

        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var CmdText = new ITCSQLCommande(cst_AlterAddDoNotCreateCustomerAccount,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
            {
                int result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                // Any nonzero count from the driver is taken as success. Zero falls through to the
                // error result below, after the using block has disposed the command.
                if (result != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                } 
            }

            return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);

        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}

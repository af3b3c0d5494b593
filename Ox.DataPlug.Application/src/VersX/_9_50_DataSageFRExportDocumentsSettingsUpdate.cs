/*
 * Adds six nullable mapping and tracking columns to SageFRExportDocumentsSettings. Init counts how
 * many of the six listed names the table already has and sets _Exists only for a count of six.
 * Execute then runs every ALTER from CommandList in list order if the flag is false. The flag
 * lives on the instance, so Init has to be called before Execute.
 */
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_50_DataSageFRExportDocumentsSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        /// <summary>
        /// Count(6) counts rows, one per listed column present, so the result runs from 0 to 6. The
        /// six names must match those added by the ALTER constants below.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(6) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and 
                                                 (Column_Name='MapTrackingNumber' or
                                                  Column_Name='MapTrackingURL' or
                                                  Column_Name='MapTransporterName' or
                                                  Column_Name='MapTrackingNumberReturn' or
                                                  Column_Name='UpdateOrderTrackingInfo' or
                                                  Column_Name='MapOrderCustomerSource')";
        private const string cst_AlterAddMapTrackingNumber = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTrackingNumber nvarchar(35) NULL";
        private const string cst_AlterAddMapTrackingURL = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTrackingURL nvarchar(35) NULL";
        private const string cst_AlterAddMapTransporterName = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTransporterName nvarchar(35) NULL";
        private const string cst_AlterAddMapTrackingNumberReturn = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapTrackingNumberReturn nvarchar(35) NULL";
        private const string cst_AlterAddUpdateOrderTrackingInfo = "ALTER TABLE [SageFRExportDocumentsSettings] ADD UpdateOrderTrackingInfo BIT NULL";
        /// <summary>
        /// This constant adds the column MapOrderCustomerSource, which is the name the check above
        /// looks for. MapOrderSourceType on the same table is added by
        /// _9_20_DataSageFRExportDocumentsSettingsUpdate.
        /// </summary>
        private const string cst_AlterAddMapOrderSourceType = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderCustomerSource nvarchar(35) NULL";

        #endregion Sql
        #region Private member

        private bool _Exists = false;

        #endregion Private member

        #region Constructor

        public _9_50_DataSageFRExportDocumentsSettingsUpdate()
        {

        }

        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                object result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                int? count = result as int?;
                // Only exactly 6 skips the ALTERs; if, say, 4 of the six exist, Execute still runs
                // all six commands.
                if (count.HasValue && count == 6)
                    _Exists = true;
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (var command in CommandList())
                {
                    // The driver's return value is not checked. Only an exception counts as
                    // failure; it ends the loop and returns the error resource, and the later
                    // columns are not added.
                    try
                    {
                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
                    }
                    catch
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }
            // Reached both when the flag was set and when every command ran without throwing.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack

        /// <summary>
        /// Builds a new list on each call; its six entries correspond one to one with the names in
        /// cst_ColumnExists.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>
                    {
                        new ITCSQLCommande(cst_AlterAddMapTrackingNumber,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddMapTrackingURL,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddMapTransporterName,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddMapTrackingNumberReturn,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddUpdateOrderTrackingInfo, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterAddMapOrderSourceType, CommandType.Text, ITCTypeRequete.ExecuteNonQuery)
                    };
        }

    }
}

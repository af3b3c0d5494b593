/*
 * Adds the nullable MapOrderSourceType column to SageFRExportDocumentsSettings when it is missing.
 * Init queries the column catalog and records in _Exists whether the column is present. Execute
 * skips the ALTER when the flag is set, so Init must run first on the same instance.
 */
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_20_DataSageFRExportDocumentsSettingsUpdate : AbstractDbVerXCallBack
    {
        #region Sql

        /// <summary>
        /// Yields 1 when the column exists on that table and 0 when it does not, which is the value
        /// Init compares against.
        /// </summary>
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapOrderSourceType'";
        private const string cst_AlterAddMapOrderSourceType = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderSourceType nvarchar(35) NULL";
        
        #endregion Sql
        #region Private member

        /// <summary>
        /// The default of false means that if Init has not run, Execute attempts the ALTER.
        /// </summary>
        private bool _Exists = false;

        #endregion Private member

        #region Constructor

        public _9_20_DataSageFRExportDocumentsSettingsUpdate()
        {

        }

        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                object result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                // Only a boxed int is read; null or another type leaves the flag false, so the
                // column is treated as missing.
                int? count = result as int?;
                if (count.HasValue && count == 1)
                    _Exists = true;
            }

            return ResultServiceHelper.NewResultOK();
        }
       
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                using (var command = new ITCSQLCommande(cst_AlterAddMapOrderSourceType, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                {
                    // A non-zero return counts as success; zero falls through to the error result
                    // below.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                        return ResultServiceHelper.NewResultOK();
                }
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
            else
                return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack
      
    }
}

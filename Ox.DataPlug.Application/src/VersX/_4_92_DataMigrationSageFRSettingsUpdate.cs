/*
 * Adds nine migration-setting columns to the SageFRSettings table unless the first of them already
 * exists. Init counts PathMigrationDescription in information_schema and records the answer in
 * _Exists, and Execute reads that field, so Init must run first on the same instance. When the
 * column is missing, Execute runs the ALTERs from CommandList in order and stops at the first one
 * that returns zero.
 */
using System.Collections.Generic;
using System.Linq;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Paramètres migration SageFR mise à jour data version 4.92
    /// </summary>
    sealed class _4_92_DataMigrationSageFRSettingsUpdate : AbstractDbVerXCallBack
    {
        #region IOxDbVersXCallBack Membres
        /// <summary>
        /// Written only by Init and read by Execute; it stays false unless the count query returns
        /// exactly 1.
        /// </summary>
        bool _Exists = false;
        /// <summary>
        /// Only PathMigrationDescription is checked: if it exists, none of the other eight columns
        /// are added, even when some are missing.
        /// </summary>
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='PathMigrationDescription'";
        const string cst_AlterAddMigrationColumn01 = "ALTER TABLE [SageFRSettings] Add [PathMigrationDescription] nvarchar(512) NULL";
        const string cst_AlterAddMigrationColumn02 = "ALTER TABLE [SageFRSettings] Add [PathMigrationPicture] nvarchar(512) NULL";
        const string cst_AlterAddMigrationColumn03 = "ALTER TABLE [SageFRSettings] ADD [IsMigrationPicture] bit";
        const string cst_AlterAddMigrationColumn04 = "ALTER TABLE [SageFRSettings] ADD [IsMigrationDescription] bit";
        const string cst_AlterAddMigrationColumn05 = "ALTER TABLE [SageFRSettings] ADD [PathMigrationLog] nvarchar(512) NULL";
        const string cst_AlterAddMigrationColumn06 = "ALTER TABLE [SageFRSettings] ADD [HTMLCleanupLevel] int";
        const string cst_AlterAddMigrationColumn07 = "ALTER TABLE [SageFRSettings] ADD [MigrationDescriptionChoice] int";
        const string cst_AlterAddMigrationColumn08 = "ALTER TABLE [SageFRSettings] ADD [MigrationDescriptionLongChoice] int";
        const string cst_AlterAddMigrationColumn09 = "ALTER TABLE [SageFRSettings] ADD [MigrationImageCategory] nvarchar(100) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
            {
                // The as int? cast gives null when the scalar is null or not a boxed int, for
                // example a long, which leaves _Exists false so Execute tries the ALTERs.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (result != null)
                {
                    // A count of 1 is the only case that marks the column present; 0 or any other
                    // value leaves _Exists unchanged.
                    switch (result)
                    {
                        case 1:
                            _Exists = true;
                            break;
                    }

                }
            }
            return ResultServiceHelper.NewResultOK();

        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (!_Exists)
            {
                foreach (ITCSQLCommande cmd in CommandList())
                {
                    // Columns added before a failing ALTER are kept, so a rerun finds
                    // PathMigrationDescription and skips all nine statements, including the ones
                    // that never ran.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                    {
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Builds a new list on each call. The first entry must stay the PathMigrationDescription
        /// column, because it is the column the existence check looks at.
        /// </summary>
        List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddMigrationColumn01, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn02, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn03, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn04, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn05, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn06, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn07, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn08, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
                new ITCSQLCommande(cst_AlterAddMigrationColumn09, CommandType.Text, ITCTypeRequete.AddNeWiewColums),
            };
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Helpers = Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la BDD de gestion 6.10
    /// </summary>
    internal sealed class _6_10_SageFrSetttingsAlterTable : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour savoir si des colonnes sont existantes
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name in ('MigrationAllProducts','MigrationFilterCategory1','MigrationFilterCategory2','MigrationFilterCategory3','MigrationFilterCodeProductStart','MigrationFilterCodeProductEnd','MigrationFilterCodeFamilyStart','MigrationFilterCodeFamilyEnd')";


        /// <summary>
        /// Flag interne pour maj réalisée ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête d'ajout de colonnes
        /// </summary>
        private const string cst_AlterAddMigrationAllProducts = @"ALTER TABLE [SageFRSettings] Add [MigrationAllProducts] bit NULL";
        /// <summary>
        /// The seven filter columns are nullable nvarchar(100), so existing SageFRSettings rows get
        /// NULL in each.
        /// </summary>
        private const string cst_AlterAddMigrationFilterCategory1 = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCategory1] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCategory2 = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCategory2] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCategory3 = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCategory3] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCodeProductStart = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCodeProductStart] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCodeProductEnd = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCodeProductEnd] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCodeFamilyStart = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCodeFamilyStart] nvarchar(100) NULL";
        private const string cst_AlterAddMigrationFilterCodeFamilyEnd = @"ALTER TABLE [SageFRSettings] Add [MigrationFilterCodeFamilyEnd] nvarchar(100) NULL";

        /// <summary>
        /// Déterminer si la mise à jour doit être réalisée ou non
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // All eight columns added by this step are probed together.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar leaves _Exists false, so the whole list is attempted.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 8 marks the group as present.
                    if (RetVal == 8)
                    {
                        _Exists = true;
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécution de la mise à jour
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // When all eight columns exist, the whole list is skipped.
            if (_Exists == false)
            {
                // Statements run in list order and stop at the first zero result. Columns already
                // added stay in place.
                foreach (ITCSQLCommande cmdt in CommandList(args))
                {
                    // A zero return from any statement ends the step with the update error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdt) == 0)
                    {
                        return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// <para>Création de la liste de commandes à exécuter sur la BDD de gestion</para>
        /// <para>Ici on ajoute des colonnes à la table SageFrSettings</para>
        /// </summary>
        /// <returns>List de ITCSQLCommande</returns>
        private List<ITCSQLCommande> CommandList(IOxDbVersXCallBackArgs args)
        {
            // Only the missing columns are added, so a rerun completes a partial run.
            List<ITCSQLCommande> commands = new List<ITCSQLCommande>();
            if (!ColumnExists(args, "SageFRSettings", "MigrationAllProducts")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationAllProducts, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCategory1")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCategory1, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCategory2")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCategory2, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCategory3")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCategory3, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCodeProductStart")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCodeProductStart, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCodeProductEnd")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCodeProductEnd, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCodeFamilyStart")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCodeFamilyStart, System.Data.CommandType.Text, ITCTypeRequete.Query));
            if (!ColumnExists(args, "SageFRSettings", "MigrationFilterCodeFamilyEnd")) commands.Add(new ITCSQLCommande(cst_AlterAddMigrationFilterCodeFamilyEnd, System.Data.CommandType.Text, ITCTypeRequete.Query));
            return commands;
        }

    }
}

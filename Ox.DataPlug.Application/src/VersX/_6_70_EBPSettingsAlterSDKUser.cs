/*
 * Changes the SDKUser column of EBPSettings to nvarchar(50) NULL as a database version step. Init
 * counts the matching rows in information_schema.columns and sets _Exists, and Execute reads that
 * flag, so Init must run first on the same instance. Unlike the add-column steps, the change runs
 * only when the column is present, because ALTER COLUMN needs an existing column.
 */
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
    /// Permet de mettre à jour la table EBPSettings (passage du champ SDKUser en nvarchar)
    /// </summary>
    public class _6_70_EBPSettingsAlterSDKUser : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour savoir si des colonnes sont existantes
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPSettings' and Column_Name='SDKUser'";

        /// <summary>
        /// Flag interne pour maj réalisée ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête de modification de colonne
        /// </summary>
        private const string cst_AlterEBPSDK = @"ALTER TABLE [EBPSettings] ALTER  COLUMN [SDKUser] nvarchar(50) NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // The as cast gives null when the scalar is not an int, which leaves _Exists
                // false.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Any count other than 1, such as 0 when the table or column is absent, leaves
                    // _Exists false, so Execute skips the change and still returns OK.
                    if (RetVal == 1)
                    {
                        _Exists = true;
                    }
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == true)
            {
                foreach (ITCSQLCommande cmd in CommandList())
                {
                    // A row count of 0 is treated as failure, and the step stops at the first
                    // command that returns it.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                    {
                        return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            // Reached when the column was absent or every command returned a nonzero count.
            return Helpers.ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Builds a new list on each call, holding only the ALTER COLUMN command.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterEBPSDK, System.Data.CommandType.Text, ITCTypeRequete.Query)
            };
        }
    }
}

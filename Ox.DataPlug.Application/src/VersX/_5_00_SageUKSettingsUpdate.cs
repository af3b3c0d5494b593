/*
 * Adds a SageVersion smallint column to SageUKSettings, sets it to 1 on existing rows and then
 * makes it NOT NULL, unless Init finds the column already present. Init stores the
 * information_schema count result in _Exists, which Execute reads, so Init must run first on the
 * same instance. The three statements in Execute form a fixed chain, and each one runs only if the
 * one before it succeeded.
 */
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
    /// int version 5.00 : add SageVersion column for UK saage parameters
    /// </summary>
    sealed class _5_00_SageUKSettingsUpdate : AbstractDbVerXCallBack
    {
        #region IOxDbVersXCallBack Membres
        bool _Exists = false;
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageUKSettings' and Column_Name='SageVersion'";
        const string cst_addSageVersionColumn = "ALTER TABLE [SageUKSettings] ADD [SageVersion] smallint NULL";
        /// <summary>
        /// Must run before the NOT NULL change, because SQL Server refuses to make a column NOT
        /// NULL while any row still holds NULL. With no rows, nothing is updated and the alter
        /// still applies.
        /// </summary>
        const string cst_updateCurrentReccord = "UPDATE SageUKSettings SET SageVersion=1";
        const string cst_AutoAllocateColumnMandatory = "ALTER TABLE SageUKSettings ALTER COLUMN SageVersion smallint NOT NULL";

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
            {
                // A null or non-int scalar, or any count other than 1, leaves _Exists false, and
                // Execute then tries to add the column.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
                if (result != null)
                {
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
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_addSageVersionColumn, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        using (ITCSQLCommande cmdDefaultValue = new ITCSQLCommande(cst_updateCurrentReccord, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                        {
                            // The UPDATE is checked against -1 while both ALTERs are checked
                            // against 0, so a zero result from the UPDATE does not stop the chain.
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmdDefaultValue) != -1)
                            {
                                using (ITCSQLCommande mandatory = new ITCSQLCommande(cst_AutoAllocateColumnMandatory, CommandType.Text, ITCTypeRequete.AddNeWiewColums))
                                {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, mandatory) != 0)
                                    {
                                        return ResultServiceHelper.NewResultOK();
                                    }
                                }
                            }

                        }
                    }
                    // Reached when any step fails. An added nullable column stays, so a rerun
                    // finds it and skips all three steps, the NOT NULL change included.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }


        #endregion
    }
}

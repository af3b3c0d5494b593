using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds the ResetPackComponentsBeforeUpdate column to Accounts, once. It implements the
    /// callback interface directly, so it also supplies Finish and RollBack itself.
    /// </summary>
    internal sealed class _11_30_DataAccountUpdate : Sys.OxObject, Sys.OxServices.Data.VerX.IOxDbVersXCallBack
    {
        // Vérifie si la colonne existe deja
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='ResetPackComponentsBeforeUpdate'";

        /// <summary>
        /// Set by Init and read by Execute, so Init must run first on the same instance.
        /// </summary>
        bool _Exists = false;

        // Ajout de la colonne ResetPackComponentsBeforeUpdate
        private const string cst_AlterColAddResetPackComponentsBeforeUpdate = @"ALTER TABLE Accounts ADD ResetPackComponentsBeforeUpdate [BIT] NULL";


        public Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la colonne a déjà été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
            {
                // The count comes back boxed; any value that is not an int becomes null here and
                // is treated as "column missing".
                int? nResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;

                // Exactly one matching column means it already exists; 0 or null leaves the flag
                // false so Execute adds it.
                if (nResult != null && nResult == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // When the column already exists the step succeeds without touching the schema, so
            // running it again is harmless.
            if (_Exists == false)
            {
                // Ajout de la colonne ResetPackComponentsBeforeUpdate
                using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_AlterColAddResetPackComponentsBeforeUpdate, CommandType.Text, ITCTypeRequete.Text))
                {
                    // A zero result from the driver is reported as a failed update.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCommand) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }

        /// <summary>
        /// There is nothing to finish once the column is added.
        /// </summary>
        public Sys.OxServices.Contracts.IResult Finish(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Nothing is undone on rollback; a column already added stays in Accounts.
        /// </summary>
        public Sys.OxServices.Contracts.IResult RollBack(object sender, Sys.OxServices.Data.VerX.IOxDbVersXRollBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }
    }
} 

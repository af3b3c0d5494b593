using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Adds the DoNotUpdateProductDataOnWebsite bit column to Accounts when it is missing.
    /// </summary>
    internal sealed class _9_96_DataAccountsUpdate : AbstractDbVerXCallBack
    {
        // Vérifie si la colonne existe deja
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='DoNotUpdateProductDataOnWebsite'";

        /// <summary>
        /// Filled by Init from the information_schema count and consumed by Execute.
        /// </summary>
        bool _Exists = false;

        // Ajout de la colonne DoNotUpdateProductDataOnWebsite
        private const string cst_AlterAddDoNotUpdateProductDataOnWebsite = @"ALTER TABLE Accounts ADD DoNotUpdateProductDataOnWebsite bit";

        #region IDbCallBack Members

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la colonne a déjà été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
            {
                int? nResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;

                // A count of 1 means the column is present. A null or non-int scalar counts as
                // absent.
                if (nResult != null && nResult == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // The command list is built and run only when the column is missing, so re-running the
            // step changes nothing.
            if (_Exists == false)
            {
                foreach (var command in CommandList())
                {
                    // The first command returning zero stops the loop and reports an error;
                    // commands after it are not run.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns a fresh list on each call. Adding a command here makes it run in list order
        /// inside Execute.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            var list = new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddDoNotUpdateProductDataOnWebsite, CommandType.Text, ITCTypeRequete.Text),
            };

            return list;
        }
        #endregion

    }
} 

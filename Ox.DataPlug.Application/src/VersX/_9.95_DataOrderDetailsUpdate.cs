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
    /// Adds the Weight column and three dimension columns (height, width, length), all nullable
    /// floats, to OrdersDetail.
    /// </summary>
    internal sealed class _9_95_DataOrderDetailsUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        // Vérifie si la colonne existe deja
        private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'OrdersDetail' and Column_Name='DimensionHeight'";

        // Ajout du poids
        private const string cst_AlterAddWeight = @"ALTER TABLE OrdersDetail ADD Weight [float] NULL";

        // Ajout des dimensions
        private const string cst_AlterAddDimensionHeight = @"ALTER TABLE OrdersDetail ADD DimensionHeight [float] NULL";
        private const string cst_AlterAddDimensionWidth = @"ALTER TABLE OrdersDetail ADD DimensionWidth [float] NULL";
        private const string cst_AlterAddDimensionLength = @"ALTER TABLE OrdersDetail ADD DimensionLength [float] NULL";

        #endregion

        #region Variables

        /// <summary>
        /// Set by Init from the DimensionHeight check; Execute adds all four columns only when it
        /// is false.
        /// </summary>
        bool _Exists = false;

        #endregion

        public override Sys.OxServices.Contracts.IResult Init(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            // Vérifie si la colonne a déjà été créée
            using (ITCSQLCommande sqlCommand = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
            {
                int? nResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCommand) as int?;

                // A count of exactly 1 marks the columns as present. A null or non-int result
                // leaves the flag false.
                if (nResult != null && nResult == 1)
                {
                    _Exists = true;
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override Sys.OxServices.Contracts.IResult Execute(object sender, Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // Weight is added first, so if a later command fails, Weight remains added while
                // the columns after the failure are missing.
                foreach (var command in CommandList())
                {
                    // A zero result from any command stops the loop and reports an error without
                    // running the remaining ones.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The order here is the order of execution. Keep DimensionHeight in the list, because Init
        /// checks only that column.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            var list = new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterAddWeight, CommandType.Text, ITCTypeRequete.Text),
                new ITCSQLCommande(cst_AlterAddDimensionHeight, CommandType.Text, ITCTypeRequete.Text),
                new ITCSQLCommande(cst_AlterAddDimensionWidth, CommandType.Text, ITCTypeRequete.Text),
                new ITCSQLCommande(cst_AlterAddDimensionLength, CommandType.Text, ITCTypeRequete.Text),
            };

            return list; 
        }
    }
} 

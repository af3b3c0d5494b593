using System;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Helpers = Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Mise à jour de la BDD de gestion 6.40
    /// </summary>
    internal sealed class _6_40_AddCustomerFamily : AbstractDbVerXCallBack
    {
        /// <summary>
        /// Requête pour savoir si des colonnes sont existantes
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='CustomerFamily'";

        /// <summary>
        /// Flag interne pour maj réalisée ou non
        /// </summary>
        private bool _Exists;

        /// <summary>
        /// Requête d'ajout de colonnes
        /// </summary>
        private const string cst_AlterAddCustomerFamily = @"ALTER TABLE [Users] Add [CustomerFamily] nvarchar(100) NULL";

        /// <summary>
        /// Déterminer si la mise à jour doit être réalisée ou non
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The probe returns 0 or 1 for CustomerFamily on Users. Init must run before Execute.
            using (ITCSQLCommande cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.Query))
            {
                // A null or non-Int32 scalar keeps _Exists false, so the add is attempted.
                Nullable<Int32> RetVal = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Nullable<Int32>;
                if (RetVal.HasValue)
                {
                    // Only an exact count of 1 marks the column as present.
                    if (RetVal == 1)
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
            // The column is added only when absent. Existing Users rows receive NULL in the
            // nullable column.
            if (_Exists == false)
            {
                using (ITCSQLCommande cmd = new ITCSQLCommande(cst_AlterAddCustomerFamily, System.Data.CommandType.Text, ITCTypeRequete.Query))
                {
                    // A non-zero return means success. Zero yields the update error result.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return Helpers.ResultServiceHelper.NewResultOK();
                    }
                    return Helpers.ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                }
            }
            return Helpers.ResultServiceHelper.NewResultOK();
        }
    }
}

/*
 * Adds a nullable uniqueidentifier column InternalGUID to the Users table when that column is
 * missing. Init queries information_schema.columns for the table and column names and records the
 * result in _Exists. Execute runs the ALTER TABLE only when the flag is still false, so Init must
 * run first on the same instance.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _6_60_DataUserUpdate : AbstractDbVerXCallBack
    {
         #region Constantes privees

        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'Users' and column_name = 'InternalGUID')) then 1 else 0 end";
        private bool _Exists = false;
        /// <summary>
        /// Declared NULL, so existing user rows receive NULL rather than a generated value.
        /// </summary>
        private const string cst_AlterAddInternalGUID = @"ALTER TABLE Users ADD InternalGUID [uniqueidentifier] NULL";
        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var CmdText = new ITCSQLCommande(cst_ColumnExists,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
            {
                // Only a boxed int equal to 1 sets the flag; null, DBNull or any other type leaves
                // it false.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, CmdText) as int?;
                if (result.HasValue)
                {
                    if (result == 1)
                    {
                        _Exists = true;
                    } 
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // si la colonne n'existe pas on l'ajoute
            if (!_Exists)
            {
                using (var CmdText = new ITCSQLCommande(cst_AlterAddInternalGUID,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
                {
                    int result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                    // Nonzero from the driver means success; zero returns ErrorUpdatingDatabase.
                    if (result != 0)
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
                // The column is already present, so no SQL runs and success is returned.
                return ResultServiceHelper.NewResultOK();
            }


        }

        #endregion
    }
}

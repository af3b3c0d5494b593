/*
 * Adds a Source column to Users and widens Email, rebuilding the index on AccountsId and Email
 * around those changes. Init does nothing, and Execute has no existence check, so every call tries
 * the drop, the two ALTERs and the index creation. Failures in the drop and in the index creation
 * are swallowed, while a zero return from either ALTER ends the step with the error resource.
 */
using System.Collections.Generic;
using System.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
namespace Ox.DataPlug.Application.VersX
{
    sealed class _9_50_DataUsersUpdate : AbstractDbVerXCallBack
    {
        #region Sql
        private const string cst_AlterAddColSource = "ALTER TABLE Users ADD Source [nvarchar] (100) NULL";

        private const string cst_AlterEmail = "ALTER TABLE Users ALTER COLUMN Email [nvarchar](255) NULL";

        private const string cst_selectIndexSqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE' AND INDEX_NAME = 'IDX_USERS_ACCOUNTSID_EMAIL'";
        
        private const string cst_DropIndex = "DROP INDEX [Users].[IDX_USERS_ACCOUNTSID_EMAIL]";
        
        private const string cst_CreateIndex = "CREATE INDEX IDX_USERS_ACCOUNTSID_EMAIL ON USERS(ACCOUNTSID,EMAIL)";

        #endregion Sql
        #region Private member


        #endregion Private member

        #region Constructor

        public _9_50_DataUsersUpdate()
        {

        }
        
        #endregion Constructor

        #region AbstractDbVerXCallBack

        public override IResult Init(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        //on supprime d'abord l'index s'il existe. Par défaut il existe sauf dans certains cas
        //ensuite on fait les upadtes sur les colonnes
        //et pour finir on crée l'index
        public override IResult Execute(object sender, Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
        {
            try
            {
                using (ITCSQLCommande command = new ITCSQLCommande(cst_selectIndexSqlce, CommandType.Text, ITCTypeRequete.Text))
                {
                    // The lookup result is not read, and the drop below is attempted either way.
                    // The empty catch lets Execute continue when the lookup or the drop throws,
                    // for example when the index is absent.
                    ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                    using (ITCSQLCommande commanddrop = new ITCSQLCommande(cst_DropIndex, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
                    {

                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commanddrop);
                    }
                }
            }
            catch { }
            // The column ALTERs run while the index is dropped, since Email is one of its key
            // columns.
            foreach (var command in CommandList())
            {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
                {
                    // Returning here skips the CREATE INDEX below, so the index is not rebuilt on
                    // this path.
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            using (ITCSQLCommande commandIdx = new ITCSQLCommande(cst_CreateIndex, CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                try
                {
                    // Errors are swallowed, so the step reports success even if the index could
                    // not be created.
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandIdx);
                }
                catch
                {
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion AbstractDbVerXCallBack

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>
                    {
                        new ITCSQLCommande(cst_AlterAddColSource,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                        new ITCSQLCommande(cst_AlterEmail,CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                    };
        }
        
    }
}

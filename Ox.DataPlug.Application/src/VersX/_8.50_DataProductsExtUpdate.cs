/*
 * Widens OptionValueName1, OptionValueName2 and OptionValueName3 in the ProductsExt table to
 * nullable nvarchar(70). Unlike the column-adding updates, Init does no existence check and only
 * returns success, and Execute has no guard flag. The three ALTER COLUMN statements therefore run
 * on every call to Execute. They run in list order, and Execute returns the update error at the
 * first one that returns 0.
 */
using System.Collections.Generic;
using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Update Database 8.50
    /// </summary>
    public class _8_50_DataProductsExtUpdate : AbstractDbVerXCallBack
    {
        #region Constants

        /// <summary>
        /// ALTER COLUMN redefines the whole column, so the type, length and NULL setting here
        /// replace the current definition rather than adding to it.
        /// </summary>
        private const string cst_AlterColOptionValueName1 =
            @"ALTER TABLE ProductsExt ALTER COLUMN OptionValueName1  [nvarchar](70) NULL";

        private const string cst_AlterColOptionValueName2 =
            @"ALTER TABLE ProductsExt ALTER COLUMN OptionValueName2  [nvarchar](70) NULL";

        private const string cst_AlterColOptionValueName3 =
            @"ALTER TABLE ProductsExt ALTER COLUMN OptionValueName3  [nvarchar](70) NULL";

        #endregion Constants

        #region Implementations

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// No _Exists-style check is made, so a column that is already nvarchar(70) is altered
        /// again to the same definition.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            foreach (ITCSQLCommande _sqlC in CommandList())
            {
                int _result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _sqlC);
                if (_result == 0)
                {
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
            return ResultServiceHelper.NewResultOK();
        }

        #endregion Implementations

        #region Privates

        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande>()
                                {
                                    new ITCSQLCommande(cst_AlterColOptionValueName1, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                    new ITCSQLCommande(cst_AlterColOptionValueName2, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                    new ITCSQLCommande(cst_AlterColOptionValueName3, CommandType.Text, ITCTypeRequete.ExecuteNonQuery),
                                               };
        }

        #endregion Privates
    }
}

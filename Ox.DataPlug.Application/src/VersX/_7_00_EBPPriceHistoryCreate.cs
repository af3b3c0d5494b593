/*
 * Creates a small table that records, per account and price code, the time that price was last
 * updated, but only when the table is missing. Init checks the catalog for the table's AccountsID
 * column and sets _Exists. Execute then creates the table only if the flag is false, so Init must
 * run first on the same instance. If the table is already present, the step simply returns
 * success.
 */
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
    /// Création de la table EBP price history pour l'origine des prix uniquement
    /// </summary>
    public class _7_00_EBPPriceHistoryCreate : AbstractDbVerXCallBack
    {
        // COLUMN
        const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'EBPPriceHistory' and Column_Name='AccountsID'";

        /// <summary>
        /// Set by Init alone; it defaults to false, which makes Execute attempt creation.
        /// </summary>
        private bool _Exists;

        // COMMAND TEXT
        const string cst_EBPPriceHistory = "CREATE TABLE EBPPriceHistory(\r\n" +
                                        "\t[AccountsID] int NOT NULL,\r\n" +
                                        "\t[PriceCode] nvarchar(50) NOT NULL,\r\n" +
                                        "\t[LastUpdated] datetime NOT NULL,\r\n" +
                                        "    PRIMARY KEY (AccountsID, PriceCode))";


        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReaderText))
            {
                // A scalar that is null or not an int is skipped, keeping the flag false.
                if (ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) is int nb)
                {
                    if (nb == 1)
                    {
                        _Exists = true;
                    }
                }
            }

            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Exécute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            if (_Exists == false)
            {
                // The primary key is AccountsID plus PriceCode (up to 50 characters), so each
                // account holds at most one row per price code. LastUpdated is NOT NULL, so an
                // insert must always give it a value.
                using (var cmd = new ITCSQLCommande(cst_EBPPriceHistory, CommandType.Text, ITCTypeRequete.ReaderText))
                {
                    // A zero return from the driver becomes the localized update error; any other
                    // value is treated as success.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }

            return ResultServiceHelper.NewResultOK();
        }
    }
}

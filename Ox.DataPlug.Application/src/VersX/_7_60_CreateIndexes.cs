/*
 * Creates a fixed set of non-unique indexes, each with ACCOUNTSID as its first column, across
 * product, user, address, discount, linked-item and order tables. Init does no work and always
 * reports success. Execute builds the list of CREATE INDEX statements and runs them in list order
 * through args.ManagerDriver. The first statement that returns zero or throws ends the step with
 * the database-update error, and the statements after it are not attempted.
 */
namespace Ox.DataPlug.Application.VersX
{
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using System.Collections.Generic;
    using System.Data;
      
    internal sealed class _7_60_CreateIndexes : AbstractDbVerXCallBack
    {
        /// <summary>
        /// No check runs here, so nothing tests whether an index is already present before Execute
        /// tries to create it.
        /// </summary>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// The list holds 28 statements grouped by table, run top to bottom. PRODUCTPACKAGING
        /// appears in two groups, which gives it four indexes in all. Each name is distinct within
        /// its own table, as the comment below requires.
        /// </summary>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            
            // Several tables reuse one index name, such as IDX_ACCOUNTSID_VALNETIAID. This works
            // because SQL Server scopes index names to their table, but a name must not repeat
            // within one table.
            List<string> index_list = new List<string>()
            {
                #region Products table

                "CREATE INDEX IDX_ACCOUNTSID_ITEMSKU_LANGUAGE               ON PRODUCTS                     (ACCOUNTSID, ITEMSKU, LANGUAGE)",
                "CREATE INDEX IDX_ACCOUNTSID_VALNETIAID                       ON PRODUCTS                     (ACCOUNTSID, VALNETIAID)",
                "CREATE INDEX IDX_ACCOUNTSID_RELATEDITEMSNEEDTOUPDATE       ON PRODUCTS                     (ACCOUNTSID, RELATEDITEMSNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_RELATEDITEMOFNEEDTOUPDATE      ON PRODUCTS                     (ACCOUNTSID, RELATEDITEMOFNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_HIGHERENDITEMSNEEDTOUPDATE     ON PRODUCTS                     (ACCOUNTSID, HIGHERENDITEMSNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_LOWERENDITEMSNEEDTOUPDATE      ON PRODUCTS                     (ACCOUNTSID, LOWERENDITEMSNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_FACETSNEEDTOUPDATE             ON PRODUCTS                     (ACCOUNTSID, FACETSNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_REMOTEURLNEEDTOUPDATE          ON PRODUCTS                     (ACCOUNTSID, REMOTEURLNEEDTOUPDATE)",
                "CREATE INDEX IDX_ACCOUNTSID_BUNDLESNEEDTOUPDATE            ON PRODUCTS                     (ACCOUNTSID, BUNDLESNEEDTOUPDATE)",
                #endregion
                
                #region Users table
                "CREATE INDEX IDX_ACCOUNTSID_VALNETIAID                       ON USERS                        (ACCOUNTSID, VALNETIAID)",
                #endregion

                #region PRODUCTPACKAGING table
                "CREATE INDEX IDX_ACCOUNTSID_USERID                         ON PRODUCTPACKAGING             (ACCOUNTSID, USERID)",
                "CREATE INDEX IDX_ACCOUNTSID_SENTTOVALNETIA                   ON PRODUCTPACKAGING             (ACCOUNTSID, SENTTOVALNETIA)",
                "CREATE INDEX IDX_ACCOUNTSID_TODELETE                       ON PRODUCTPACKAGING             (ACCOUNTSID, TODELETE)",
                #endregion
                
                #region USERSADDRESSES table
                "CREATE INDEX IDX_ACCOUNTSID_USERID_ADDRLABEL               ON USERSADDRESSES               (ACCOUNTSID, USERID, ADDRLABEL)",
                "CREATE INDEX IDX_ACCOUNTSID_SENTTOVALNETIA_USERID            ON USERSADDRESSES               (ACCOUNTSID, SENTTOVALNETIA, USERID)",
                "CREATE INDEX IDX_ACCOUNTSID_TODELETE                       ON USERSADDRESSES               (ACCOUNTSID, USERID, TODELETE)",
                #endregion

                #region PRODUCTPACKAGING table
                "CREATE INDEX IDX_ACCOUNTSID_PRODUCTID_PRODUCTPRICEID       ON PRODUCTPACKAGING             (ACCOUNTSID, PRODUCTID, PRODUCTPRICEID)",
                #endregion

                #region DISCOUNTRULES table
                "CREATE INDEX IDX_ACCOUNTSID_PRODUCTID_USERID               ON DISCOUNTRULES                (ACCOUNTSID, PRODUCTID, USERID)",
                "CREATE INDEX IDX_ACCOUNTSID_PRODUCTID_USERID_ACTIVE        ON DISCOUNTRULES                (ACCOUNTSID, PRODUCTID, USERID, ACTIVE)",
                "CREATE INDEX IDX_ACCOUNTSID_USERID_ACTIVE                  ON DISCOUNTRULES                (ACCOUNTSID, USERID, ACTIVE)",
                "CREATE INDEX IDX_ACCOUNTSID_SENTTOVALNETIA                   ON DISCOUNTRULES                (ACCOUNTSID, SENTTOVALNETIA)",
                #endregion

                #region PRODUCTLINKEDITEMS table
                "CREATE INDEX IDX_ACCOUNTSID_PRODUCTID_TODELETE             ON PRODUCTLINKEDITEMS           (ACCOUNTSID, PRODUCTID, TODELETE)",
                "CREATE INDEX IDX_ACCOUNTSID_PRODUCTID_LINKEDPRODUCTID      ON PRODUCTLINKEDITEMS           (ACCOUNTSID, PRODUCTID, LINKEDPRODUCTID)",
                "CREATE INDEX IDX_ACCOUNTSID_SENTTOVALNETIA                   ON PRODUCTLINKEDITEMS           (ACCOUNTSID, SENTTOVALNETIA)",
                #endregion

                #region ORDERS table
                "CREATE INDEX IDX_ACCOUNTSID_EXPORTID                       ON ORDERS                       (ACCOUNTSID, EXPORTID)",
                #endregion

                #region ORDERPROGRESSSTATESHISTORY table
                "CREATE INDEX IDX_ACCOUNTSID_SENTTOVALNETIA                   ON ORDERPROGRESSSTATESHISTORY   (ACCOUNTSID,SENTTOVALNETIA)",
                #endregion

                #region ORDERSTAXDETAIL table
                "CREATE INDEX IDX_ACCOUNTSID_VALNETIAID                       ON ORDERSTAXDETAIL              (ACCOUNTSID,VALNETIAID)",
                #endregion

                #region ORDERSDETAIL table
                "CREATE INDEX IDX_ACCOUNTSID_VALNETIAID                       ON ORDERSDETAIL                 (ACCOUNTSID,VALNETIAID)"
                #endregion
            };


            // Statements run one at a time in list order. A failure on the tenth entry, the Users
            // index, for example, leaves the eighteen entries after it unrun.
            foreach(string command in index_list)
            {
                // The try covers both building and executing the command, so an exception from
                // either one ends the loop with the same error result.
                try
                {
                    // The using disposes each command before the next statement is built,
                    // including on the early returns below.
                    using (ITCSQLCommande rebuild_idx = new ITCSQLCommande(command, CommandType.Text))
                    {
                        // A zero return counts as failure, as it does in the column steps.
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, rebuild_idx) == 0)
                            return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                    }
                }
                catch
                {
                    // The exception itself is discarded, so callers see only the generic update
                    // error and not which index or table failed.
                    return ResultServiceHelper.NewError(DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }

            // Success is returned only after every statement in the list has run without a zero
            // return or an exception.
            return ResultServiceHelper.NewResultOK();
        }
    }
}

/*
 * Creates whichever of a fixed set of secondary indexes on the product, sync, discount, image and
 * user tables the database does not yet have. Init reads the names of existing non-primary-key
 * indexes and removes each matching CREATE INDEX statement from index_list, so Execute runs only
 * what is left. index_list is the state both calls share: Init must run before Execute, or every
 * statement is attempted. Execute ignores failures of single statements and always reports
 * success.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region " Using Directives "

    using System;
    using System.Collections.Generic;
    using System.Data;

    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    #endregion

    /// <summary>
    /// Create some index on tables
    /// </summary>
    /// <since>2016.04.06</since>
    internal sealed class _5_00_CreateIndexProductID : AbstractDbVerXCallBack
    {
        #region " Attributs "
        /// <summary>
        /// List of index needed to create
        /// </summary>
        private List<string> index_list = new List<string>()
        {
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID ON PRODUCTS (ACCOUNTSID)",
            "CREATE INDEX IDX_PRODUCTS_FACETSNEEDTOUPDATE_ACCOUNTSID ON PRODUCTS (FACETSNEEDTOUPDATE,ACCOUNTSID)",
            "CREATE INDEX IDX_PRODUCTS_BUNDLESNEEDTOUPDATE_ACCOUNTSID ON PRODUCTS (BUNDLESNEEDTOUPDATE,ACCOUNTSID)",
            "CREATE INDEX IDX_PRODUCTS_REMOTEURLNEEDTOUPDATE_ACCOUNTSID ON PRODUCTS (REMOTEURLNEEDTOUPDATE,ACCOUNTSID)",
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_EXTERNALITEMID ON PRODUCTS(ACCOUNTSID,EXTERNALITEMID )",
            "CREATE INDEX IDX_PRODUCTS_LANGUAGE_ACCOUNTSID ON PRODUCTS (LANGUAGE,ACCOUNTSID)",
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE ON PRODUCTS(ACCOUNTSID,ITEMSKU,OPTIONVALUECODE1 ,LANGUAGE )",
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_LANGUAGE ON PRODUCTS(ACCOUNTSID,ITEMSKU ,LANGUAGE )",
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_FAMILYNAME ON PRODUCTS(ACCOUNTSID,FAMILYNAME )",

            "CREATE INDEX IDX_PRODUCTSEXT_PRODUCTID ON PRODUCTSEXT(ProductID)",
            "CREATE INDEX IDX_PRODUCTSEXT_ACCOUNTSID_PRODUCTID_LANGUAGE ON PRODUCTSEXT(ACCOUNTSID,PRODUCTID ,LANGUAGE)",

            "CREATE INDEX IDX_PRODUCTPRICES_ACCOUNTSID_PRICEINDEX_PRODUCTID  ON PRODUCTPRICES(ACCOUNTSID,PRICEINDEX,PRODUCTID ) ",

            "CREATE INDEX IDX_SYNCTABLES_TABLENAME_ACCOUNTSID ON SYNCTABLES (TABLENAME,ACCOUNTSID) ",
            "CREATE INDEX IDX_SYNCTABLES_ACCOUNTSID_ORGFILENAME_TABLENAME ON SYNCTABLES(ACCOUNTSID,ORGFILENAME ,TABLENAME ) ",
            "CREATE INDEX IDX_SYNCTABLES_ID_ACCOUNTSID ON SYNCTABLES(ID,ACCOUNTSID )",

            "CREATE INDEX IDX_SYNCTABLESANNEXE_VALNETIAID_TABLENAME_ACCOUNTSID ON SYNCTABLESANNEXE(VALNETIAID,TABLENAME ,ACCOUNTSID )",
            "CREATE INDEX IDX_SYNCTABLESANNEXE_ACCOUNTSID_VALNETIAID_TABLENAME ON SYNCTABLESANNEXE(ACCOUNTSID,VALNETIAID ,TABLENAME )",
            "CREATE INDEX IDX_SYNCTABLESANNEXE_ID_ACCOUNTSID ON SYNCTABLESANNEXE(ID,ACCOUNTSID)",

            "CREATE INDEX IDX_DISCOUNTRULES_PRICEINDEX_ACCOUNTSID_SENTTOVALNETIA_ACTIVE ON DISCOUNTRULES (PRICEINDEX,ACCOUNTSID ,SENTTOVALNETIA ,ACTIVE ) ",
            "CREATE INDEX IDX_DISCOUNTRULES_ACCOUNTSID_USERID_SENTTOVALNETIA_ACTIVE ON DISCOUNTRULES (ACCOUNTSID ,USERID,SENTTOVALNETIA ,ACTIVE ) ",
            "CREATE INDEX IDX_DISCOUNTRULES_ACCOUNTSID_USERID_PRODUCTID ON DISCOUNTRULES(ACCOUNTSID,USERID ,PRODUCTID )",
            "CREATE INDEX IDX_DISCOUNTRULES_ID_ACCOUNTSID ON DISCOUNTRULES(ID, ACCOUNTSID)",
            "CREATE INDEX IDX_DISCOUNTRULES_ACCOUNTSID_USERID_PRODUCTFAMILY ON DISCOUNTRULES(ACCOUNTSID,USERID ,PRODUCTFAMILY )",

            "CREATE INDEX IDX_IMAGEGALLERY_ACCOUNTSID_ORGFILENAME ON IMAGEGALLERY (ACCOUNTSID,ORGFILENAME ) ",

            "CREATE INDEX IDX_USERS_ACCOUNTSID_EMAIL ON USERS(ACCOUNTSID, EMAIL )",
            "CREATE INDEX IDX_USERS_ID_ACCOUNTSID ON USERS(ID,ACCOUNTSID)",
            "CREATE INDEX IDX_USERS_ACCOUNTSID ON USERS (ACCOUNTSID)"
        };

        #endregion

        #region " Constants "

        /// <summary>
        /// Command string that select index name
        /// </summary>
        private const string cst_selectIndexSqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE'";

        /// <summary>
        /// Command string that select index name
        /// </summary>
        private const string cst_selectIndexLocalDb = "SELECT distinct name from sys.indexes i where i.is_primary_key='False'";

        #endregion

        #region " Verx "

        /// <summary>
        /// Init table variables
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The INFORMATION_SCHEMA.INDEXES query is tried first; any exception while running or
            // reading it falls through to the sys.indexes query below, and entries already removed
            // before the failure stay removed.
            try
            {
                using (var _Command = new ITCSQLCommande(cst_selectIndexSqlce, CommandType.Text, ITCTypeRequete.Query))
                {
                    using (var _reader = ITCManagerDriver.ExecuteReader(args.ManagerDriver, _Command))
                    {
                        var _index = 0;
                        // fetch all data
                        while (_reader.Read())
                        {
                            // Each distinct index name removes at most one statement; for example
                            // a row IDX_USERS_ID_ACCOUNTSID removes "CREATE INDEX
                            // IDX_USERS_ID_ACCOUNTSID ON USERS(ID,ACCOUNTSID)" and leaves the
                            // other USERS statements in place.
                            _index = FindIndex(this.index_list, _reader.GetString(0));
                            // Removal happens after FindIndex has returned, so no enumeration of
                            // index_list is in progress when the list shrinks.
                            if (_index > -1)
                                this.index_list.RemoveAt(_index);
                        }
                    }
                }
            }
            catch
            {
                // Second query, against sys.indexes, working on whatever the first attempt left in
                // index_list.
                using (var _Command = new ITCSQLCommande(cst_selectIndexLocalDb, CommandType.Text, ITCTypeRequete.Query))
                {
                    // call execute reader
                    using (var _reader = ITCManagerDriver.ExecuteReader(args.ManagerDriver, _Command))
                    {
                        var _index = 0;
                        // fetch all data
                        while (_reader.Read())
                        {
                            // sys.indexes lists heaps with a NULL name, so rows holding DBNull are
                            // skipped and GetString is only called on a value.
                            if (_reader[0] != DBNull.Value)
                            {
                                _index = FindIndex(this.index_list, _reader.GetString(0));
                                // check if result not null
                                if (_index > -1)
                                    this.index_list.RemoveAt(_index);
                            }
                        }
                    }
                }
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Returns the position of the first statement that contains the index name with a space on
        /// each side, or -1. The spaces stop partial matches: IDX_USERS_ACCOUNTSID does not match
        /// the statement for IDX_USERS_ACCOUNTSID_EMAIL, because there the name is followed by an
        /// underscore.
        /// </summary>
        private int FindIndex(List<string> index_list, string p)
        {
            // -1 means no statement names this index, so Init leaves the list unchanged.
            var _return = -1;

            foreach (var item in index_list)
            {
                // The match must start after position 0, which holds for every statement since
                // each begins with CREATE; the comparison is case-sensitive, so the name read from
                // the database must have the same case as in the list.
                if (item.IndexOf(" " + p + " ") > 0)
                    return index_list.IndexOf(item);
            }

            return _return;
        }

        /// <summary>
        /// Execute verx
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            ITCSQLCommande _Command;
            // create missing indexes
            foreach (var item in index_list)
            {
                // Each statement gets its own try so that one failing CREATE INDEX, for example on
                // a table that does not exist, does not stop the rest; exceptions and the
                // affected-row count are both ignored.
                try
                {
                    _Command = new ITCSQLCommande(item, CommandType.Text, ITCTypeRequete.Query);
                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command);
                }
                catch
                { }
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}

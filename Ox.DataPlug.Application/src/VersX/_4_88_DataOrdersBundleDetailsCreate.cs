namespace Ox.DataPlug.Application.VersX
{
    #region Using Directives

    using System;
    using System.Data;

    using Ox.Sys;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;

    #endregion

    /// <summary>
    /// InnerClass used to add tables for Bundle configuration
    /// </summary>
    /// <since>2012.12.6</since>
    internal sealed class _4_88_DataOrdersBundleDetailsCreate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Variables

        /// <summary>
        /// Flag whether or not table exists
        /// </summary>
        private bool _Exists;

        #endregion

        #region Constants
        /// <summary>
        /// Command string that tells us whether or not the Table exists
        /// </summary>
        private const string cst_TableExists = "select case when exists((select * from information_schema.tables where table_name = 'OrdersBundleDetails')) then 1 else 0 end";

        /// <summary>
        /// Table creation script
        /// </summary>
        private const string cst_CREATE_ORDERS_BUNDLE_DETAIL =
            "CREATE TABLE OrdersBundleDetails(\r\n" +
                "\t                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,\r\n" +
                "\t                                                AccountsID int NOT NULL,\r\n" +
                "\t                                                ValnetiaID int NOT NULL,\r\n" +
                "                                                    BundleItemOxID int NOT NULL,\r\n" +
                "\t                                                BundleItemSKU nvarchar(40) NULL,\r\n" +
                "\t                                                BundledItemOxID int NOT NULL,\r\n" +
                "\t                                                BundledItemSKU nvarchar(40) NULL,\r\n" +
                "\t                                                BundledItemName nvarchar(100) NULL,\r\n" +
                "                                                    BundledItemOptionName1 nvarchar(50) NULL,\r\n" +
                "\t                                                BundledItemOptionValue1 nvarchar(50) NULL,\r\n" +
                "\t                                                BundledItemOptionName2 nvarchar(50) NULL,\r\n" +
                "\t                                                BundledItemOptionValue2 nvarchar(50) NULL,\r\n" +
                "\t                                                BundledItemOptionName3 nvarchar(50) NULL,\r\n" +
                "\t                                                BundledItemOptionValue3 nvarchar(50) NULL,\r\n" +
                "\t                                                Quantity int NULL,\r\n" +
                "\t                                                Created datetime NOT NULL,\r\n" +
                "\t\t                                            Modified datetime NOT NULL,\r\n" +
                "\t\t                                            SentToValnetia datetime NULL)";
        #endregion

        #region Verx

        /// <summary>
        /// Constructor
        /// </summary>
        /// <since>2012.12.6</since>
        public _4_88_DataOrdersBundleDetailsCreate()
        {
        }

        /// <summary>
        /// Init table variables
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        /// <since>2012.12.6</since>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Only the probe runs here, so Execute decides on a flag set before any schema change
            // is made. The query yields 1 or 0, so the flag is set only when the table is already
            // there.
            using (var _Command = new ITCSQLCommande(cst_TableExists, CommandType.Text, ITCTypeRequete.Schema))
            {
                // get value for is table exists
                var _Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, _Command) as int?;

                // evaluate is table exists
                if (_Result.HasValue && _Result == 1)
                    _Exists = true;
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Execute verx
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        /// <since>2012.12.6</since>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // evaluation result
            if (_Exists == false)
            {
                // create a cpommand
                var _Command = new ITCSQLCommande(cst_CREATE_ORDERS_BUNDLE_DETAIL, CommandType.Text, ITCTypeRequete.Schema);

                // create table
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, _Command) != 0)
                    return ResultServiceHelper.NewResultOK();
                else
                    return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }

            // set default state
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Finish callback. 
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        /// <since>2012.12.6</since>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // No follow-up work: the table is complete once the create script has run, so there is
            // nothing to finish.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        /// Roll back 
        /// </summary>
        /// <param name="sender">The caller</param>
        /// <param name="args">The callback argument data</param>
        /// <returns>IResult</returns>
        /// <since>2012.12.6</since>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Nothing is undone on rollback, so a table created by Execute stays in place even if
            // a later step fails.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

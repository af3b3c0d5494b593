/*
 * Adds ProcessID and LastUpload to PRODUCTS, then indexes ACCOUNTSID, PROCESSID and
 * SENTTOVALNETIA. Init checks for ProcessID only and sets _Exists on a count of 1. Execute needs
 * that flag from an earlier Init on the same instance. It adds both columns in order, judging each
 * by a non-zero ExecuteNonQuery result, and only then tries the index, whose failures are ignored.
 * When ProcessID already exists, neither the columns nor the index are touched.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    #endregion

    /// <summary>
    /// Update Data Products
    /// </summary>
    internal sealed class _9_94_DataProductsUpdate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_94_DataProductsUpdate()
        {

        }
        #endregion
        #region SQL Command

        /// <summary>
        /// Create index SQL Command
        /// </summary>
        private const String cst_CreateNewIndex =
            "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_PROCESSID_SENTTOVALNETIA ON PRODUCTS(ACCOUNTSID,PROCESSID,SENTTOVALNETIA)";

        /// <summary>
        /// Add ProcessID column SQL Command
        /// </summary>
        private const String cst_AlterProcessID =
            "ALTER TABLE PRODUCTS ADD ProcessID [nvarchar](50) NULL";

        /// <summary>
        /// Add LastUpload column SQL Command
        /// </summary>
        private const String cst_AlterLastUpload =
            "ALTER TABLE PRODUCTS ADD LastUpload [DateTime] NULL";

        /// <summary>
        /// Column exists SQL Command
        /// </summary>
        private const String cst_ColumnExists =
            "select Count(1) from information_schema.columns where table_name = 'PRODUCTS' and Column_Name='ProcessID'";

        #endregion
        #region Members

        /// <summary>
        /// Exists after Init.
        /// </summary>
        private Boolean _Exists;
        #endregion
        #region Methods Implementation of IOxDbVersXCallBack

        /// <summary>
        /// Init.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
        {
            // Column exists ?
            using (var cmd = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // A scalar that is not a boxed Int32 becomes null, which counts as ProcessID being
                // absent.
                Int32? columnExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only a count of 1 sets _Exists. LastUpload is never checked, so it is not added
                // when ProcessID already exists.
                if (columnExists != null)
                    if (columnExists == 1)
                        this._Exists = true;
            }
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
        {
            if (!this._Exists)
            {
                foreach (ITCSQLCommande cmd in this.CommandList())
                {
                    // A zero return ends Execute with an error before the index is tried. For
                    // example, if the ProcessID ALTER returns 0, LastUpload is not sent and no
                    // index is attempted. Exceptions from the driver are not caught in this loop.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) == 0)
                        return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
                // Try create index, errors are ignored.
                try
                {
                    // The index comes after the column loop because it names PROCESSID, which
                    // exists only once the first ALTER has run.
                    using (var cmd = new ITCSQLCommande(cst_CreateNewIndex, System.Data.CommandType.Text, ITCTypeRequete.tr_Update))
                    {
                        // The value returned by ExecuteScalar is ignored. SENTTOVALNETIA is not
                        // added by this class, so the index relies on that column already being in
                        // PRODUCTS. Any exception is swallowed.
                        ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd);
                    }
                }
                catch { }
            }
            // This line is also reached after a swallowed index failure, so a missing index never
            // makes this step fail.
            return ResultServiceHelper.NewResultOK();
        }
        /// <summary>
        /// Create commande List.
        /// </summary>
        /// <returns></returns>
        private List<ITCSQLCommande> CommandList()
        {
            // ProcessID is first, because both the existence check and the index depend on it.
            return new List<ITCSQLCommande>()
            {
                new ITCSQLCommande(cst_AlterProcessID, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar),
                new ITCSQLCommande(cst_AlterLastUpload, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar)

            };
        }
        #endregion
    }
}

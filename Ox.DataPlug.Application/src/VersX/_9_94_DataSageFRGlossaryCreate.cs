/*
 * Creates the SageFRGlossary table when no table of that name exists. Init asks
 * information_schema.tables about the name and records the 1 or 0 answer in _Exists. Execute
 * relies on that flag from an earlier Init on the same instance. It sends the CREATE TABLE once
 * and maps the driver's return value to OK or an error. The table has an identity primary key ID,
 * with AccountsID, Language, Number and SageLanguage declared NOT NULL.
 */
namespace Ox.DataPlug.Application.VersX
{
    #region USING

    using System;
    using System.Linq;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;

    #endregion

    /// <summary>
    /// Update Data Sage Glossary
    /// </summary>
    internal sealed class _9_94_DataSageFRGlossaryCreate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_94_DataSageFRGlossaryCreate()
        {

        }
        #endregion
        #region Members

        /// <summary>
        /// Exists after Init.
        /// </summary>
        private Boolean _Exists;
        #endregion
        #region SQL Command

        /// <summary>
        /// Table exists SQL Command
        /// </summary>
        private const String cst_TableExists =
            "select case when exists((select * from information_schema.tables where table_name = 'SageFRGlossary')) then 1 else 0 end";
        /// <summary>
        /// SQL to create DataSageFRGlossary table.
        /// </summary>
        private const String CST_CREATE_DataSageFRGlossary = "CREATE TABLE SageFRGlossary (\r\n\t                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\t                                                AccountsID int NOT NULL,\r\n\t                                                LongDesc [bit],\r\n\t                                                Language nvarchar(2) NOT NULL,\r\n\t                                                Number int NOT NULL,\r\n\t                                                SageLanguage tinyint NOT NULL,\r\n\t                                                Name nvarchar(35) NULL,\r\n                                                    Include [bit])";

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
            // Table exists ?
            using (var cmd = new ITCSQLCommande(cst_TableExists, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
            {
                // The CASE expression always yields 1 or 0. A null appears only when the driver
                // returns something other than a boxed Int32.
                Int32? tableExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only 1 sets _Exists. A 0 or a null leads Execute to create the table.
                if (tableExists != null)
                    if (tableExists == 1)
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
            // The check is by table name only, so an existing SageFRGlossary is kept as it is,
            // whatever its columns.
            if (!this._Exists)
            {
                // The using block disposes the command on both return paths inside it.
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_DataSageFRGlossary, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // Any non-zero return counts as success. An exception from the driver is not
                    // caught and leaves Execute.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                        return ResultServiceHelper.NewResultOK();

                    // This line is reached only when the driver returns exactly 0.
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            // An existing table gives OK without sending any SQL.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

/*
 * Creates the SageFRShippingTypeChoice table when no table of that name exists. Init asks
 * information_schema.tables about the name and stores the 1 or 0 answer in _Exists. Execute relies
 * on that flag from an earlier Init on the same instance. It sends one CREATE TABLE, held in
 * CST_CREATE_DataSageFRContactServicesChoice, and maps the driver's return value to OK or an
 * error. The table has an identity primary key ID, NOT NULL AccountsID and Number columns, a
 * nullable Name and an Exclude bit.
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
    /// Update DataSageFRShippingTypeChoice
    /// </summary>
    internal sealed class _9_94_DataSageFRShippingTypeChoiceCreate : AbstractDbVerXCallBack
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public _9_94_DataSageFRShippingTypeChoiceCreate()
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
            "select case when exists((select * from information_schema.tables where table_name = 'SageFRShippingTypeChoice')) then 1 else 0 end";
        /// <summary>
        /// SQL to create DataSageFRShippingTypeChoice table.
        /// </summary>
        private const String CST_CREATE_DataSageFRContactServicesChoice = "CREATE TABLE SageFRShippingTypeChoice (\r\n\t                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,\r\n\t                                                AccountsID int NOT NULL,\r\n\t                                                Number int NOT NULL,\r\n\t                                                Name nvarchar(35) NULL,\r\n                                                    Exclude [bit])";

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
                // The CASE expression always gives 1 or 0. A null comes only from a result that is
                // not a boxed Int32.
                Int32? tableExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as Int32?;
                // Only 1 marks the table as present and skips creation.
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
            // Existence is judged by name alone, so an existing table is never altered to match
            // the definition here.
            if (!this._Exists)
            {
                // The using block disposes the command on both return paths inside it.
                using (ITCSQLCommande cmd = new ITCSQLCommande(CST_CREATE_DataSageFRContactServicesChoice, System.Data.CommandType.Text, ITCTypeRequete.tr_Scalar))
                {
                    // Any non-zero return counts as success. An exception is not caught and
                    // propagates to the caller.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, cmd) != 0)
                        return ResultServiceHelper.NewResultOK();

                    // This line is reached only when the driver reports exactly 0.
                    return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
                }
            }
            // A table that already exists yields OK without any SQL being sent.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

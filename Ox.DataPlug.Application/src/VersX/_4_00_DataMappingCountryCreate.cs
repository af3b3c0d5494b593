/*
 * Creates the MappingCountry table as one step of a versioned schema update. Init sends a single
 * CREATE TABLE through the manager driver from the callback arguments. A nonzero return gives
 * success and zero gives the ErrorUpdatingDatabase error. Execute, Finish and RollBack return
 * success with no SQL, so the table is not dropped on rollback.
 */
namespace Ox.DataPlug.Application.VersX
{
    using System;
    using IxdeNia.Sys.ITCData.Data.ExpertSQL;
    using Ox.Sys;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Data.VerX;
    using Ox.Sys.OxServices.Helpers;
    using Ox.DataPlug.Application.Resources;
    using IxdeNia.Sys.ITCData.ManagerDrivers;

    /// <summary>
    ///     Last release : 11.40
    /// </summary>
    internal sealed class _4_00_DataMappingCountryCreate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_CREATE_MAPPINGCOUNTRY = @"CREATE TABLE MappingCountry (
	                                                            ID [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
                                                                ValnetiaID int NULL,
	                                                            AccountsID int NOT NULL,
	                                                            Name nvarchar(2) NOT NULL,
	                                                            Created datetime NOT NULL,
	                                                            Modified datetime NOT NULL,
	                                                            SentToValnetia datetime NULL,
	                                                            ExternalID nvarchar(20) NULL)";
        #endregion

        #region Constructor(s)
        /// <summary>
        ///     <para>Constructor</para>
        /// </summary>
        public _4_00_DataMappingCountryCreate()
        {
        }
        #endregion

        #region Method(s) Public/Interface

        /// <summary>
        ///     <para>Init</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        /// <exception cref="InvalidCastException"></exception>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // ID is an identity primary key that starts at 1 and rises by 1, so the first row gets
            // 1 and the next gets 2. AccountsID, Name, Created and Modified must be supplied on
            // insert, and Name holds at most 2 characters. ValnetiaID, SentToValnetia and
            // ExternalID, which holds up to 20 characters, may be NULL.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_CREATE_MAPPINGCOUNTRY))
            {
                // Any nonzero value from the driver counts as success.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                
                // Both returns sit inside the using block, so the command is disposed before
                // either result reaches the caller.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }

        /// <summary>
        ///     <para>Execute</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The table is fully created in Init, so this stage only reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>
        ///     <para>Finish</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing is left to finish, so success is returned directly.
            return ResultServiceHelper.NewResultOK();
        }


        /// <summary>
        ///     <para>RollBack</para>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Runs no SQL, so MappingCountry remains after a rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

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
    internal sealed class _4_00_DataMappingLanguageCreate : Ox.Sys.OxObject, IOxDbVersXCallBack, IDisposable
    {
        #region Field declarations
        // Sql statement
        // ------------------------------------------------------------------------------------------------------
        private const string cst_CREATE_MAPPINGLANGUAGE = @"CREATE TABLE MappingLanguage (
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
        public _4_00_DataMappingLanguageCreate()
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
            // Creates MappingLanguage with the same columns as MappingCountry. ID is an identity
            // primary key from 1 in steps of 1, and Name is a required value of at most 2
            // characters. ValnetiaID, SentToValnetia and ExternalID may be NULL.
            using (ITCSQLCommande myCommande = new ITCSQLCommande(cst_CREATE_MAPPINGLANGUAGE))
            {
                // Success requires a nonzero return from ExecuteNonQuery, and zero yields the
                // database update error. If args is not an IOxDbVersXArgs, the cast throws
                // InvalidCastException.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, myCommande) != 0)
                {
                    return ResultServiceHelper.NewResultOK();
                }
                
                // The command is disposed even though the method returns from inside the using
                // block.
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
            // RollBack does not drop the table.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

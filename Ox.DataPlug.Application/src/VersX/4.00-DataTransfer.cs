/*
 * Two version 4.00 schema-upgrade steps each create one table, MappingPaymentMethod or
 * MappingTitle. The two tables have the same columns except for the width of Name: 100 characters
 * for payment methods, 20 for titles. Each step implements the IOxDbVersXCallBack phases Init,
 * Execute, Finish and RollBack, but only Init touches the database, running a single CREATE TABLE
 * through the driver passed in the callback arguments. The other three phases do no work and
 * report success. Both tables hold a nullable ValnetiaID, a required AccountsID, required Created
 * and Modified timestamps, and nullable SentToValnetia and ExternalID columns.
 */
using Ox.Sys.OxServices.Data.VerX;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Metier de la version 4.00 de la creation de la table MappingPaymentMethod
    /// </summary>
    internal sealed class _4_00_DataMappingPaymentMethodCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table MappingPaymentMethod
        /// </summary>
        private const string cst_CREATE_MAPPINPAYMENTMETHOD = @"CREATE TABLE MappingPaymentMethod (
	                                                            ID [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
                                                                ValnetiaID int NULL,
	                                                            AccountsID int NOT NULL,
	                                                            Name nvarchar(100) NOT NULL,
	                                                            Created datetime NOT NULL,
	                                                            Modified datetime NOT NULL,
	                                                            SentToValnetia datetime NULL,
	                                                            ExternalID nvarchar(20) NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_00_DataMappingPaymentMethodCreate()
            : base(null)
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The command is created in a using block, so it is disposed both when Init returns
            // success from inside the block and when it falls through to the error below.
            using (ITCSQLCommande request = new ITCSQLCommande(cst_CREATE_MAPPINPAYMENTMETHOD, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // A nonzero value from the driver call is the only success signal; a zero return
                // leaves the block and produces the error result instead.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Reached only when the driver returned zero; the driver's own return value is dropped
            // and the caller gets the generic SR.ErrorUpdatingDatabase message.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <see cref="IOxDbVersXCallBack.Execute(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // No work is done in this phase, because the table is created entirely during Init.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.Finish(object, IOxDbVersXCallBackArgs)"/>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing to finalize, so this always reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.RollBack(object, IOxDbVersXRollBackArgs)"/>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Does not drop MappingPaymentMethod: rolling back this step leaves the table created
            // by Init in place and still reports success.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }

    /// <summary>
    /// Metier de la version 4.00 de la creation de la table MappingTitle
    /// </summary>
    internal sealed class _4_00_DataMappingTitleCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region Constante

        /// <summary>
        /// La requete de creation de table MappingTitle
        /// </summary>
        private const string cst_CREATE_MAPPINGTITLE = @"CREATE TABLE MappingTitle (
	                                                            ID [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
                                                                ValnetiaID int NULL,
	                                                            AccountsID int NOT NULL,
	                                                            Name nvarchar(20) NOT NULL,
	                                                            Created datetime NOT NULL,
	                                                            Modified datetime NOT NULL,
	                                                            SentToValnetia datetime NULL,
	                                                            ExternalID nvarchar(20) NULL)";


        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public _4_00_DataMappingTitleCreate()
            : base(null)
        { }

        #endregion

        #region Implements

        /// <see cref="IOxDbVersXCallBack.Init(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // Same pattern as the MappingPaymentMethod step: the using block disposes the command
            // on both the success and the error path.
            using (ITCSQLCommande request = new ITCSQLCommande(cst_CREATE_MAPPINGTITLE, System.Data.CommandType.Text, ITCTypeRequete.ExecuteNonQuery))
            {
                // Nonzero from the driver means success; zero falls through to the error return.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
                    return ResultServiceHelper.NewResultOK();
            }

            // Only reached on a zero driver return; the driver's value itself is not passed on.
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <see cref="IOxDbVersXCallBack.Execute(object, IOxDbVersXCallBackArgs)"/>
        public Ox.Sys.OxServices.Contracts.IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // No work in this phase, because Init already created the table.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.Finish(object, IOxDbVersXCallBackArgs)"/>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Nothing to finalize, so this always reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <see cref="IOxDbVersXCallBack.RollBack(object, IOxDbVersXRollBackArgs)"/>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Does not drop MappingTitle: the table stays after a rollback of this step, and the
            // result is still OK.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}

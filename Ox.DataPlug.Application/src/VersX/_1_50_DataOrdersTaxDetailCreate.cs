using System.Data;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;


namespace Ox.DataPlug.Application.VersX
{
    /// <summary>
    /// Application.VersX._1_50_DataOrdersTaxDetailCreate.
    /// Classe de mise à jour des données.
    /// Crée la table OrdersTaxDetail.
    /// (oOo) DataPlug - Aout. 2017 - 
    /// </summary>
    internal sealed class _1_50_DataOrdersTaxDetailCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
    {
        #region SQL commands

        /// <summary>
        /// Unlike the other order tables, AccountsID is nullable here. TaxRate, TotalNetVATExcl and
        /// VATAmount are required float values.
        /// </summary>
        private const string cst_CREATE_ORDERS_TAXDETAIL = @"CREATE TABLE OrdersTaxDetail(
                                                            ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            AccountsID int NULL,
                                                            TaxRate float NOT NULL,
                                                            TotalNetVATExcl float NOT NULL,
                                                            VATAmount float NOT NULL,
		                                                    ValnetiaID int NOT NULL,
	                                                        Created datetime NOT NULL,
		                                                    Modified datetime NOT NULL,
		                                                    SentToValnetia datetime NULL)";
        #endregion

        #region  Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        public _1_50_DataOrdersTaxDetailCreate()
        { }
        #endregion

        #region IOxDbVersXCallBack

        /// <summary>Méthode Init.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            var command = new ITCSQLCommande(cst_CREATE_ORDERS_TAXDETAIL, CommandType.Text);
            // Any non-zero return counts as success, and zero reports ErrorUpdatingDatabase. An
            // existing OrdersTaxDetail table makes the CREATE fail.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
            {
                return ResultServiceHelper.NewResultOK();
            }
            return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
        }

        /// <summary>Méthode Execute.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // The work is done in Init, so this phase only reports success.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>Méthode Finish.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>Méthode RollBack.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXRollBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // Rollback leaves the created table in place.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

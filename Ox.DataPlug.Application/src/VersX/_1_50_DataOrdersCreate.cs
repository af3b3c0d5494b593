/*
 * Creates the Orders table as one step of the versioned database update, through the four
 * IOxDbVersXCallBack callbacks Init, Execute, Finish and RollBack. Only Init touches the database.
 * It runs the single CREATE TABLE text held in cst_CREATE_ORDERS through the manager driver
 * carried in the args, then turns the driver's return value into an OK or an error result. The
 * other three callbacks report success without doing any work. The class keeps no fields, so no
 * state passes from one callback to the next.
 */
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Application.VersX._1_50_DataOrdersCreate.
	/// Classe de mise à jour des données.
    /// Crée la table Orders.
	/// (oOo) DataPlug - Aout. 2017 - 
	/// </summary>
	internal sealed class _1_50_DataOrdersCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
	{
        #region SQL commands 

        /// <summary>
        /// Required columns are ID (an identity starting at 1), AccountsID, ValnetiaID, OrderDate,
        /// EMail, UserID, Created and Modified; all others accept NULL. Country codes are limited
        /// to two characters and EMail to 50, so longer input is rejected by the database.
        /// SpecialInstructions uses ntext, and amounts are float, so stored values are approximate.
        /// </summary>
        private const string cst_CREATE_ORDERS = @"CREATE TABLE Orders (
	                                                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ValnetiaID int NOT NULL,
	                                                OrderDate datetime NOT NULL,
	                                                EMail nvarchar(50) NOT NULL,
	                                                UserID int NOT NULL,
	                                                BillingCompany nvarchar(50) NULL,
	                                                BillingAddress nvarchar(255) NULL,
	                                                BillingAddressL1 nvarchar(60) NULL,
	                                                BillingAddressL2 nvarchar(60) NULL,
	                                                BillingAddressL3 nvarchar(60) NULL,
	                                                BillingAddressL4 nvarchar(60) NULL,
	                                                BillingCity nvarchar(50) NULL,
	                                                BillingZipCode nvarchar(20) NULL,
	                                                BillingState nvarchar(30) NULL,
	                                                BillingCountryISOCode nvarchar (2) NULL,	
	                                                BillingCountryName nvarchar (50) NULL,
	                                                BillingFax nvarchar(30) NULL,
	                                                BillingFirstName nvarchar(30) NULL,
	                                                BillingLastName nvarchar(50) NULL,
	                                                BillingPhone nvarchar(30) NULL,
	                                                BillingCellPhone nvarchar(30) NULL,
	                                                ShippingFirstName nvarchar(30) NULL,
	                                                ShippingLastName nvarchar(50) NULL,
	                                                ShippingCompany nvarchar(50) NULL,
	                                                ShippingAddress nvarchar(255) NULL,
	                                                ShippingAddressL1 nvarchar(60) NULL,
	                                                ShippingAddressL2 nvarchar(60) NULL,
	                                                ShippingAddressL3 nvarchar(60) NULL,
	                                                ShippingAddressL4 nvarchar(60) NULL,
	                                                ShippingCity nvarchar(50) NULL,
	                                                ShippingState nvarchar(30) NULL,
	                                                ShippingZipCode nvarchar(20) NULL,
	                                                ShippingCountryISOCode nvarchar(2) NULL,
	                                                ShippingPhone nvarchar(30) NULL,
	                                                ShippingCountryName nvarchar (50) NULL,
	                                                ShippingInfo nvarchar(255) NULL,
	                                                ShippingMethodName nvarchar(100) NULL,
	                                                LogisticsServiceProviderAccess datetime NULL,
	                                                LogisticsServiceProviderInstructions nvarchar(100) NULL,
	                                                PaymentName nvarchar(100) NULL,
	                                                PMProcessorCode int NULL,
	                                                SpecialInstructions ntext NULL,
	                                                ShippingTaxRate float NULL,
	                                                SalesRepCode nvarchar(10) NULL,
	                                                Language nvarchar(2)  NULL,
	                                                RemoteIPAddr nvarchar(32) NULL,
	                                                PaymentStatusCode int NULL,
	                                                PaymentStatusLastModified datetime NULL,
	                                                ShippingVATAmount float NULL,
	                                                VatIncluded bit NULL,
	                                                EcotaxIncluded bit NULL,
	                                                CompanyVATNumber nvarchar(16) NULL,
	                                                SubTotalGrossLines float NULL,
	                                                SubTotalNetLines float NULL,
	                                                GlobalDiscountRate float NULL,
	                                                GlobalDiscountAmount float NULL,
	                                                SubTotalVAT float NULL,
	                                                ShippingPriceTaxExcl float NULL,
	                                                ShippingPriceTaxIncl float NULL,
	                                                EcoTaxAmountTaxIncl float NULL,
	                                                NetAmountDue float NULL,
	                                                TotalWeight float NULL,
	                                                CartCoupon nvarchar(20) NULL,	
	                                                ProgressStateID int NULL,
		                                            Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL,
                                                    ExportID nvarchar(20) NULL)";
        #endregion

        #region  Constructeurs
        /// <summary>Constructeur par défaut.</summary>
        public _1_50_DataOrdersCreate()
        { }
        #endregion

        #region IOxDbVersXCallBack
        /// <summary>Méthode Init.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            // The whole CREATE TABLE statement is sent as plain SQL text (CommandType.Text) with
            // no parameters. The using block disposes the command on both return paths, the
            // success path and the error path.
            using (var command = new ITCSQLCommande(cst_CREATE_ORDERS, CommandType.Text))
            {
                // The driver's return value is the only success test: any non-zero value counts as
                // success, and exactly zero leads to the error result. Nothing first checks
                // whether Orders already exists. If this step runs again, the database rejects the
                // CREATE TABLE, and the outcome then depends on how the driver reports that
                // rejection.
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                {
                    // The result is returned from inside the using block, so the command is still
                    // disposed before control goes back to the caller.
                    return ResultServiceHelper.NewResultOK();
                }
                // Reached only when the driver returns zero. The message comes from the
                // SR.ErrorUpdatingDatabase resource, so it does not say which statement or column
                // caused the failure.
                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
        }
        /// <summary>
        /// Méthode Execute.
        /// </summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // Execute has no work of its own and reports success unconditionally. It cannot check
            // whether Init succeeded, because the class keeps no record of that result.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>Méthode Finish.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Finish(object sender, IOxDbVersXCallBackArgs args)
        {
            // Finish likewise does no work and always returns an OK result, whatever happened in
            // Init or Execute.
            return ResultServiceHelper.NewResultOK();
        }

        /// <summary>Méthode RollBack.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXRollBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult RollBack(object sender, IOxDbVersXRollBackArgs args)
        {
            // RollBack makes no change to the database and reports success. An Orders table
            // created by Init therefore stays in place after a rollback.
            return ResultServiceHelper.NewResultOK();
        }
        #endregion
    }
}

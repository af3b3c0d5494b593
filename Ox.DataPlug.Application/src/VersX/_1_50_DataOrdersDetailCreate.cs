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
	/// Application.VersX._1_50_DataOrdersDetailCreate.
	/// Classe de mise à jour des données.
    /// Crée la table OrdersDetail.
	/// (oOo) DataPlug - Aout. 2017 - 
	/// </summary>
	internal sealed class _1_50_DataOrdersDetailCreate : Ox.Sys.OxObject, IOxDbVersXCallBack
	{
        #region SQL commands

        /// <summary>
        /// ID is an identity column, so rows get keys 1, 2, 3 and so on. AccountsID, ItemOxID and
        /// ValnetiaID are required, and so are the Created and Modified timestamps. Price and
        /// amount columns are float, so stored values are approximate.
        /// </summary>
        private const string cst_CREATE_ORDERS_DETAIL = @"CREATE TABLE OrdersDetail(
	                                                ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
	                                                AccountsID int NOT NULL,
	                                                ItemOxID int NOT NULL,
	                                                ItemSKU nvarchar(40) NULL,
	                                                ItemSKUOriginal nvarchar(40) NULL,
	                                                ItemName nvarchar(100) NULL,
	                                                Quantity int NULL,
	                                                GrossPrice float NULL,
	                                                GrossAmount float NULL,
	                                                TaxRate float NULL,
	                                                DiscountRate float NULL,
	                                                NetPrice float NULL,
	                                                NetAmount float NULL,
	                                                VATAmount float NULL,
	                                                EcotaxValueTaxIncl float NULL,
	                                                Attribute1Name nvarchar(50) NULL,
	                                                Attribute1Value nvarchar(50) NULL,
	                                                Attribute2Name nvarchar(50) NULL,
	                                                Attribute2Value nvarchar(50) NULL,
	                                                AttributeTextName nvarchar(100) NULL,
	                                                AttributeTextValue nvarchar(150) NULL,
	                                                DiscountCoupon nvarchar(20) NULL,
                                                    ValnetiaID int NOT NULL,
                                                    PdtOptID int  NULL,
	                                                Created datetime NOT NULL,
		                                            Modified datetime NOT NULL,
		                                            SentToValnetia datetime NULL)";

        #endregion
        #region Constructeurs
        /// <summary>Constructeur par défaut.</summary>
        public _1_50_DataOrdersDetailCreate()
        { }
        #endregion
        #region IOxDbVersXCallBack
        /// <summary>Méthode Init.</summary>
        /// <param name="sender"> The send as an object.</param>
        /// <param name="args"> The IOxDbVersXCallBackArgs object args.</param>
        /// <returns> The result.</returns>
        public IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            var command = new ITCSQLCommande(cst_CREATE_ORDERS_DETAIL, CommandType.Text);
            // CREATE TABLE fails if OrdersDetail already exists, because no existence check is
            // made first. Any non-zero return counts as success.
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
            // The table is created in Init, so this phase only reports success.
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
            // Rollback does not drop the table, so OrdersDetail stays after a rolled-back upgrade.
            return ResultServiceHelper.NewResultOK();
        }

        #endregion
    }
}

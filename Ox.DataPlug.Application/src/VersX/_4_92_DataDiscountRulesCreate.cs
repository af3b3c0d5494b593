/*
 * Creates the DiscountRules table only when it is not already present, as a two-step database
 * update callback. Init queries information_schema for the table and records the answer in the
 * _Exists field. Execute reads that field to decide whether to run the CREATE TABLE statement.
 * Both methods must run on the same instance with Init first, because a fresh instance holds
 * _Exists = false and would attempt the creation. Running the callback again after the table
 * exists leaves the database unchanged and reports success.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
    internal sealed class _4_92_DataDiscountRulesCreate : AbstractDbVerXCallBack
    {
        #region Constantes privees

        /// <summary>
        /// Returns the integer 1 when a table named DiscountRules exists and 0 otherwise. It looks
        /// at tables, not columns, and has no schema filter, so a table of that name in any schema
        /// counts.
        /// </summary>
        private const string cst_ColumnExists = @"select case when exists((select * from information_schema.tables where table_name = 'DiscountRules')) then 1 else 0 end";
        /// <summary>
        /// Set only by Init. It stays false when the table is missing or when the existence query
        /// gives no integer.
        /// </summary>
        private bool _Exists = false;
        /// <summary>
        /// Creates the table with an identity primary key ID. AccountsID, Created and Modified are
        /// NOT NULL with no defaults, so every insert must supply them. The
        /// DGridLowerStep/DGridDiscountLS columns give ten fixed pairs of nullable floats, numbered
        /// 0 to 9, stored in the row itself.
        /// </summary>
        private const string cst_AlterAddInternalGUID = @"CREATE TABLE DiscountRules (
	                                                        ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                                                            [AppId] nvarchar(50) NULL,
	                                                        [AccountsID] [int] NOT NULL,                                                            
	                                                        [Name] nvarchar(50),
                                                            [UserID] int null,
                                                            [ProductID] int null,
                                                            [PriceIndex] int null,
                                                            [Active] bit null,
                                                            [DateBegin] DateTime NULL,
	                                                        [DateEnd] DateTime NULL,
                                                            [ProductFamily] nvarchar(100) null,
                                                            [DiscountType] tinyint,
                                                            [DiscountValue] float null,
                                                            [GridDiscountType] int,
                                                            [DGridLowerStep0]	float	null,
                                                            [DGridDiscountLS0]	float	null,
                                                            [DGridLowerStep1]	float	null,
                                                            [DGridDiscountLS1]	float	null,
                                                            [DGridLowerStep2]	float	null,
                                                            [DGridDiscountLS2]	float	null,
                                                            [DGridLowerStep3]	float	null,
                                                            [DGridDiscountLS3]	float	null,
                                                            [DGridLowerStep4]	float	null,
                                                            [DGridDiscountLS4]	float	null,
                                                            [DGridLowerStep5]	float	null,
                                                            [DGridDiscountLS5]	float	null,
                                                            [DGridLowerStep6]	float	null,
                                                            [DGridDiscountLS6]	float	null,
                                                            [DGridLowerStep7]	float	null,
                                                            [DGridDiscountLS7]	float	null,
                                                            [DGridLowerStep8]	float	null,
                                                            [DGridDiscountLS8]	float	null,
                                                            [DGridLowerStep9]	float	null,
                                                            [DGridDiscountLS9]	float	null,
                                                            [DiscountCoupon] nvarchar(50) null,
                                                            [OriginalDiscount] nvarchar(50) null,
                                                            [Position] int null,
                                                            [ShowStrikePrice] bit null,
                                                            Created datetime NOT NULL,
	                                                        Modified datetime NOT NULL,
	                                                        SentToValnetia datetime NULL,
                                                            ValnetiaID int NULL)";
        #endregion

        #region Methodes publiques

        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
        {
            using (var CmdText = new ITCSQLCommande(cst_ColumnExists,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
            {
                // The as int? cast yields null for a null, DBNull or non-int scalar. In that case
                // _Exists keeps false and Execute will try to create the table.
                int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, CmdText) as int?;
                if (result.HasValue)
                {
                    if (result == 1)
                    {
                        _Exists = true;
                    } 
                }
            }

            // Init reports success whatever the query found; the decision is left to Execute.
            return ResultServiceHelper.NewResultOK();
        }

        public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
        {
            // si la table n'existe pas on la cree
            if (!_Exists)
            {
                using (var CmdText = new ITCSQLCommande(cst_AlterAddInternalGUID,
                                              CommandType.Text,
                                              ITCTypeRequete.Create))
                {
                    int result = ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CmdText);

                    // A nonzero count from the driver counts as success and zero as failure. The
                    // command is disposed on either return.
                    if (result != 0)
                    {
                        return ResultServiceHelper.NewResultOK();
                    }
                    else
                    {
                        return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
                    }
                } 
            }
            else
            {
                // The table is already present, so nothing runs and repeating the update changes
                // nothing.
                return ResultServiceHelper.NewResultOK();
            }


        }

        #endregion
    }
}

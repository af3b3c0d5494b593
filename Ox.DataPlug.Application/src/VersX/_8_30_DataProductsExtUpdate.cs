/*
 * Widens ProductsExt.MetaDescription to nvarchar(320) and drops twenty obsolete price, attribute,
 * discount and URL columns from ProductsExt. Init probes information_schema for
 * ObsoletePrice4VATExcluded and records in _ExistsDeleteComlumn whether it was found; that one
 * column stands for the whole set. When the flag is set, Execute runs the commands from
 * CommandList one by one in list order; otherwise it changes nothing. Init must be called before
 * Execute on the same instance because the flag is written only there.
 */
using System.Collections.Generic;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Data.VerX;
using System.Data;
using Ox.Sys.OxServices.Contracts;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
    public class _8_30_DataProductsExtUpdate : AbstractDbVerXCallBack
	{
        #region constant
        /// <summary>
        /// This probe looks for ObsoletePrice4VATExcluded, which the third command in CommandList
        /// drops. Once that command has run, a later Init finds no column and Execute does nothing.
        /// </summary>
        const string cst_ColumnWarehouseExists = "select Count(1) from information_schema.columns where table_name = 'ProductsExt' and Column_Name='ObsoletePrice4VATExcluded'";
        /// <summary>
        /// False by default; it becomes true only when the probe count is exactly 1.
        /// </summary>
        bool _ExistsDeleteComlumn;
        
        /// <summary>
        /// Runs first, before any drop, so it stays applied even if a later drop stops the loop.
        /// </summary>
        const string cst_AlterColMetaDescription = "ALTER TABLE ProductsExt ALTER COLUMN MetaDescription [nvarchar](320) NULL";
        
        /// <summary>
        /// The DROP COLUMN constants below are listed in the same order that CommandList runs them.
        /// That order is the tax rate value, then the price pairs for 4, 5, 1, 2 and 3, then the
        /// two attribute groups, and finally the discount and URL columns.
        /// </summary>
        const string cst_AlterDropObsoleteTaxRateValue = "ALTER TABLE ProductsExt DROP COLUMN ObsoleteTaxRateValue";
        const string cst_AlterDropObsoletePrice4VATExcluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice4VATExcluded";
        const string cst_AlterDropObsoletePrice4VATIncluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice4VATIncluded";
        const string cst_AlterDropObsoletePrice5VATExcluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice5VATExcluded";
        const string cst_AlterDropObsoletePrice5VATIncluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice5VATIncluded";
        const string cst_AlterDropObsoletePrice1VATExcluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice1VATExcluded";
        const string cst_AlterDropObsoletePrice1VATIncluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice1VATIncluded";
        const string cst_AlterDropObsoletePrice2VATExcluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice2VATExcluded";
        const string cst_AlterDropObsoletePrice2VATIncluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice2VATIncluded";
        const string cst_AlterDropObsoletePrice3VATExcluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice3VATExcluded";
        const string cst_AlterDropObsoletePrice3VATIncluded = "ALTER TABLE ProductsExt DROP COLUMN ObsoletePrice3VATIncluded";
        const string cst_AlterDropAttribute1Values = "ALTER TABLE ProductsExt DROP COLUMN Attribute1Values";
        const string cst_AlterDropAttribute1Type = "ALTER TABLE ProductsExt DROP COLUMN Attribute1Type";
        const string cst_AlterDropAttribute1Name = "ALTER TABLE ProductsExt DROP COLUMN Attribute1Name";
        const string cst_AlterDropAttribute2Name = "ALTER TABLE ProductsExt DROP COLUMN Attribute2Name";
        const string cst_AlterDropAttribute2Values = "ALTER TABLE ProductsExt DROP COLUMN Attribute2Values";
        const string cst_AlterDropAttribute2Type = "ALTER TABLE ProductsExt DROP COLUMN Attribute2Type";
        const string cst_AlterDropDicountGridCode = "ALTER TABLE ProductsExt DROP COLUMN DicountGridCode";
        const string cst_AlterDropDiscountPrice = "ALTER TABLE ProductsExt DROP COLUMN DiscountPrice";
        const string cst_AlterDropUrl = "ALTER TABLE ProductsExt DROP COLUMN Url";
        
        #endregion
        
        public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
	    {
		    using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnWarehouseExists, CommandType.Text, ITCTypeRequete.ReadOnly))
		    {
		        // The as int? cast yields null for any result that is not a boxed int, and a null
		        // leaves the flag false just as a count of 0 does.
		        int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result != null && result == 1)				
				    _ExistsDeleteComlumn = true;
		    }
		    return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
            // When the marker column is absent, the step reports success without touching the
            // table.
            if (_ExistsDeleteComlumn)
            {
                // A fresh list of 21 commands is built on each call, and all of them run on the
                // driver passed in args.
                foreach (ITCSQLCommande iCommand in this.CommandList())
                {
                    // The first command that returns zero stops the loop and returns the error,
                    // and the statements already run stay applied. If the stop comes after the
                    // third command has dropped the marker, a rerun finds no marker and skips the
                    // remaining drops.
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, iCommand) == 0)
                        return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                }
            }
			// Reached when the flag is false or when every command returned nonzero.
			return ResultServiceHelper.NewResultOK();
		}

        /// <summary>
        /// Builds the 21 commands in execution order: the MetaDescription change, then the twenty
        /// drops. Each one is a text command created with the same request type as the probe.
        /// </summary>
        private List<ITCSQLCommande> CommandList()
        {
            return new List<ITCSQLCommande> 
             { new ITCSQLCommande(cst_AlterColMetaDescription,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoleteTaxRateValue,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice4VATExcluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice4VATIncluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice5VATExcluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice5VATIncluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice1VATExcluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice1VATIncluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice2VATExcluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice2VATIncluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice3VATExcluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropObsoletePrice3VATIncluded,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute1Values,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute1Type,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute1Name,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute2Name,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute2Values,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropAttribute2Type,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropDicountGridCode,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropDiscountPrice,CommandType.Text,ITCTypeRequete.ReadOnly),
             new ITCSQLCommande(cst_AlterDropUrl,CommandType.Text,ITCTypeRequete.ReadOnly)
             };
        }


    }
}

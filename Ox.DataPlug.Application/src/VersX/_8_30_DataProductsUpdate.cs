/*
 * Reworks the Products table: it adds UpdatedByAppID, TextAttribute and TextAttributeNeedToUpdate,
 * makes OptionValueCode1 to 3 nullable nvarchar(10), and rebuilds the composite index that covers
 * OptionValueCode1. Init records in _Exists whether the marker column is already present, and
 * Execute does nothing when it is. Otherwise Execute drops the index, runs the column changes as a
 * nested chain in a fixed order, recreates the index and reports success. A zero count anywhere in
 * the chain ends with the error result instead. Init must precede Execute on the same instance,
 * since only Init sets the flag.
 */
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
	internal sealed class _8_30_DataProductsUpdate : AbstractDbVerXCallBack
	{

		/// <summary>
		/// Marker for the whole step: only TextAttributeNeedToUpdate is probed; it is added last in
		/// the chain, so it is present only once the other column changes have been applied.
		/// </summary>
		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='TextAttributeNeedToUpdate'";
		/// <summary>
		/// True only when the probe returns exactly 1; a null result or another count leaves it
		/// false and lets Execute run.
		/// </summary>
		bool _Exists;

		/// <summary>
		/// Looks up the non-primary-key index by name in INFORMATION_SCHEMA.INDEXES.
		/// </summary>
		const string cst_selectIndexSqlce = "SELECT DISTINCT INDEX_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY='FALSE' AND INDEX_NAME = 'IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE'";
		/// <summary>
		/// The index includes OptionValueCode1, which is altered later in the chain, so the index
		/// is dropped before the column changes and rebuilt after them.
		/// </summary>
		const string cst_DropIndex = "DROP INDEX PRODUCTS.IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE";
		/// <summary>
		/// Uses the same name and the same columns as the dropped index: AccountsID, ItemSKU,
		/// OptionValueCode1 and Language.
		/// </summary>
		const string cst_CreateIndex = "CREATE INDEX IDX_PRODUCTS_ACCOUNTSID_ITEMSKU_OPTIONVALUECODE1_LANGUAGE ON PRODUCTS(ACCOUNTSID,ITEMSKU,OPTIONVALUECODE1 ,LANGUAGE )";

		const string cst_AlterAddTextAttributeNeedToUpdate = "ALTER TABLE Products ADD TextAttributeNeedToUpdate [bit] NULL";
		const string cst_AlterAddTextAttribute = "ALTER TABLE Products ADD TextAttribute [nvarchar] (50)  NULL"; 
		/// <summary>
		/// The three ALTER COLUMN statements set both the length (10) and the nullability of the
		/// option value code columns.
		/// </summary>
		const string cst_AlterColOptionValueCode1 = "ALTER TABLE Products ALTER COLUMN OptionValueCode1 [nvarchar](10) NULL";
		const string cst_AlterColOptionValueCode2 = "ALTER TABLE Products ALTER COLUMN OptionValueCode2 [nvarchar](10) NULL";
		const string cst_AlterColOptionValueCode3 = "ALTER TABLE Products ALTER COLUMN OptionValueCode3 [nvarchar](10) NULL";
		const string cst_AlterAddUpdatedByAppID = "ALTER TABLE Products ADD UpdatedByAppID [nvarchar] (40)  NULL"; 
	
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.ReadOnly))
			{
				// The value is read with as int?, so a null or non-int result gives null and the
				// marker column is treated as absent.
				int? result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result != null && result == 1)
					_Exists = true;
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
                // Supprimer l'index courant					
                try
                {
                    // Any exception thrown by the select or the drop is swallowed by the empty
                    // catch, so an absent index does not stop the column changes that follow.
                    using (ITCSQLCommande command = new ITCSQLCommande(cst_selectIndexSqlce, CommandType.Text, ITCTypeRequete.tr_Update))
                    {
                        ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);

                        using (ITCSQLCommande commandDrop = new ITCSQLCommande(cst_DropIndex, CommandType.Text, ITCTypeRequete.ReadOnly))
                        {
                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandDrop);
                        }
                    }
                }
                catch
                {
                }
                // Ajouter la colonne UpdatedByAppID    
                using (ITCSQLCommande command = new ITCSQLCommande(cst_AlterAddUpdatedByAppID, CommandType.Text, ITCTypeRequete.ReadOnly))
                {
                    // Each statement runs only if the one before returned a nonzero count; the
                    // first zero falls through to the error result, leaving the columns added so
                    // far in place. A column added by an earlier run is not added again.
                    if (ColumnExists(args, "Products", "UpdatedByAppID") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
                    {
                        // On change en version xxx ... car IS7 EVO limite les textes a 50 chars
                        using (ITCSQLCommande commandCol = new ITCSQLCommande(cst_AlterAddTextAttribute, CommandType.Text, ITCTypeRequete.ReadOnly))
                        {
                            if (ColumnExists(args, "Products", "TextAttribute") || ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandCol) != 0)
                            {
                                using (ITCSQLCommande CommandCol1 = new ITCSQLCommande(cst_AlterColOptionValueCode1, CommandType.Text, ITCTypeRequete.ReadOnly))
                                {
                                    // rendre le champs OptionValueCode 1 nullable. Quand une valeur d attribut est '' la colonne est vide.
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CommandCol1) != 0)
                                    {
                                        using (ITCSQLCommande CommandCol2 = new ITCSQLCommande(cst_AlterColOptionValueCode2, CommandType.Text, ITCTypeRequete.ReadOnly))
                                        {
                                            // rendre le champs OptionValueCode 2 nullable. Quand une valeur d attribut est '' la colonne est vide.
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CommandCol2) != 0)
                                            {
                                                using (ITCSQLCommande CommandCol3 = new ITCSQLCommande(cst_AlterColOptionValueCode3, CommandType.Text, ITCTypeRequete.ReadOnly))
                                                {
                                                    // rendre le champs OptionValueCode 3 nullable. Quand une valeur d attribut est '' la colonne est vide.
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CommandCol3) != 0)
                                                    {
                                                        // The marker is added only after the three option
                                                        // value code changes have succeeded. If the chain
                                                        // stops earlier, the marker stays absent and the
                                                        // next run's Init lets Execute try again.
                                                        using (ITCSQLCommande CommandCol4 = new ITCSQLCommande(cst_AlterAddTextAttributeNeedToUpdate, CommandType.Text, ITCTypeRequete.ReadOnly))
                                                        {
                                                            // ajouter la colonne TextAttributeNeedToUpdate en dernier
                                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, CommandCol4) != 0)
                                                            {
                                                                // recreer l index
                                                                using (ITCSQLCommande commandIndex = new ITCSQLCommande(cst_CreateIndex, CommandType.Text, ITCTypeRequete.ReadOnly))
                                                                {
                                                                    // A failure to recreate the index is swallowed. The
                                                                    // step still reports success, and the marker already
                                                                    // added keeps later runs from reaching this
                                                                    // statement again.
                                                                    try
                                                                    {
                                                                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandIndex);
                                                                    }
                                                                    catch
                                                                    {

                                                                    }
                                                              
                                                                    // This is the only success path when the marker was
                                                                    // absent; it requires every statement in the chain
                                                                    // to have returned nonzero or been skipped.
                                                                    return ResultServiceHelper.NewResultOK();
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                
				// Reached when any statement in the chain returned zero, and changes made before
				// that point are kept. For example, if altering OptionValueCode2 returns 0, then
				// UpdatedByAppID and TextAttribute exist, OptionValueCode1 is already nullable,
				// and the index stays dropped. The next run then repeats the drop, which is
				// swallowed if the index is gone, and continues from the add steps.
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
			// The marker is already present, so nothing is changed.
			return ResultServiceHelper.NewResultOK();
		}

		#region Ctor.
		#endregion

	}
}

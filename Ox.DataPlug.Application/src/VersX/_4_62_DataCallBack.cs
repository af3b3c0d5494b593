/*
 * Two schema-version callbacks that add columns to existing tables; they do all their work in
 * Execute, and Init only reports success. Each ALTER TABLE statement is wrapped in its own
 * ITCSQLCommande and run through ITCManagerDriver.ExecuteNonQuery on the driver from the callback
 * arguments. A zero return from any statement ends the method with the ErrorUpdatingDatabase
 * error.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security;
using System.Data;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	#region AlterTable SageFRSettings
	/// <summary>
	/// Adds eight nullable columns to SageFRSettings in a fixed order: a language switch, six
	/// per-language bits, and a MapCustomerPassword text column of up to 20 characters.
	/// </summary>
	internal sealed class _4_62_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
	{
		private const string cst_AlterAddActiveItemsLanguage = @"ALTER TABLE SageFRSettings ADD ActiveItemsLanguage [bit] NULL";
		private const string cst_AlterAddItemsFR = @"ALTER TABLE SageFRSettings ADD ItemsFR [bit] NULL";
		private const string cst_AlterAddItemsEN = @"ALTER TABLE SageFRSettings ADD ItemsEN [bit] NULL";
		private const string cst_AlterAddItemsES = @"ALTER TABLE SageFRSettings ADD ItemsES [bit] NULL";
		private const string cst_AlterAddItemsIT = @"ALTER TABLE SageFRSettings ADD ItemsIT [bit] NULL";
		private const string cst_AlterAddItemsDE = @"ALTER TABLE SageFRSettings ADD ItemsDE [bit] NULL";
		private const string cst_AlterAddItemsNL = @"ALTER TABLE SageFRSettings ADD ItemsNL [bit] NULL";
		private const string cst_AlterAddMapCustomerPassword = @"ALTER TABLE SageFRSettings ADD MapCustomerPassword [nvarchar](20)  NULL";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}
		
		/// <summary>
		/// Each statement runs only when the one before it returned non-zero, so the first zero
		/// stops the chain. For example, if the ItemsES step returns 0, the ItemsIT, ItemsDE,
		/// ItemsNL and MapCustomerPassword steps are never attempted. Columns added before the
		/// failing step are not removed here, so the table can be left with only some of the new
		/// columns.
		/// </summary>
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddActiveItemsLanguage, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					using (ITCSQLCommande lit_Data2 = new ITCSQLCommande(cst_AlterAddItemsFR, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
					{
						if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data2) != 0)
						{
							using (ITCSQLCommande lit_Data3 = new ITCSQLCommande(cst_AlterAddItemsEN, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
							{
								if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data3) != 0)
								{
									using (ITCSQLCommande lit_Data4 = new ITCSQLCommande(cst_AlterAddItemsES, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
									{
										if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data4) != 0)
										{
											using (ITCSQLCommande lit_Data5 = new ITCSQLCommande(cst_AlterAddItemsIT, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
											{
												if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data5) != 0)
												{
													using (ITCSQLCommande lit_Data6 = new ITCSQLCommande(cst_AlterAddItemsDE, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
													{
														if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data6) != 0)
														{
															using (ITCSQLCommande lit_Data7 = new ITCSQLCommande(cst_AlterAddItemsNL, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
															{
																if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data7) != 0)
																{
																	using (ITCSQLCommande lit_Data8 = new ITCSQLCommande(cst_AlterAddMapCustomerPassword, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
																	{
																		if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data8) != 0)
																		{
																			// Reached only after all eight statements have
																			// returned non-zero.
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
					}
				}
			}
			// Shared exit for a zero return at any of the eight levels; the error does not say
			// which column was being added.
			return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
		}
	}
	#endregion AlterTable SageFRSettings

	#region AlterTable Orders
	/// <summary>
	/// Adds a nullable Shipped bit to Orders in Execute; Init has nothing to do.
	/// </summary>
	internal sealed class _4_62_DataOrdersUpdate : AbstractDbVerXCallBack
	{
		private const string cst_AlterAddShipped = @"ALTER TABLE Orders ADD Shipped [bit] NULL";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddShipped, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// As with the settings update, any non-zero return counts as success, and 0 falls
				// through to the error after the using block.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
			}
			return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
		}
	}
	#endregion AlterTable Orders
}

/*
 * Two schema-version callbacks that add two-character country code columns, six to SageFRSettings
 * and one to Products, all in Execute while Init only reports success. Each ALTER TABLE runs
 * through ITCManagerDriver.ExecuteNonQuery on the driver from the callback arguments, and a zero
 * return ends the method with ErrorUpdatingDatabase.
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
	/// Adds one nullable two-character country code column per language suffix (FR, EN, ES, IT, DE,
	/// NL), the same six suffixes as the Items columns that _4_62_DataSageFRSettingsUpdate adds to
	/// this table.
	/// </summary>
	internal sealed class _4_71_DataSageFRSettingsUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// nvarchar(2) holds at most two characters, so longer codes do not fit.
		/// </summary>
		private const string cst_AlterAddTaxFRCountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxFRCountryISOCode [nvarchar](2) NULL";
		private const string cst_AlterAddTaxENCountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxENCountryISOCode [nvarchar](2) NULL";
		private const string cst_AlterAddTaxESCountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxESCountryISOCode [nvarchar](2) NULL";
		private const string cst_AlterAddTaxITCountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxITCountryISOCode [nvarchar](2) NULL";
		private const string cst_AlterAddTaxDECountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxDECountryISOCode [nvarchar](2) NULL";
		private const string cst_AlterAddTaxNLCountryISOCode = @"ALTER TABLE SageFRSettings ADD TaxNLCountryISOCode [nvarchar](2) NULL";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}
		
		/// <summary>
		/// The six ALTER statements are nested so that each runs only after the previous one has
		/// returned non-zero. If, say, the TaxIT step returns 0, the TaxDE and TaxNL steps are
		/// skipped and the method returns the error, while the FR, EN and ES columns already added
		/// stay in place.
		/// </summary>
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddTaxFRCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					using (ITCSQLCommande lit_Data2 = new ITCSQLCommande(cst_AlterAddTaxENCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
					{
						if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data2) != 0)
						{
							using (ITCSQLCommande lit_Data3 = new ITCSQLCommande(cst_AlterAddTaxESCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
							{
								if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data3) != 0)
								{
									using (ITCSQLCommande lit_Data4 = new ITCSQLCommande(cst_AlterAddTaxITCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
									{
										if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data4) != 0)
										{
											using (ITCSQLCommande lit_Data5 = new ITCSQLCommande(cst_AlterAddTaxDECountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
											{
												if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data5) != 0)
												{
													using (ITCSQLCommande lit_Data6 = new ITCSQLCommande(cst_AlterAddTaxNLCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
													{
														if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data6) != 0)
														{
															// Reached only when all six statements have returned
															// non-zero.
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
			// Common exit for a zero at any level; the column that failed is not reported.
			return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
		}
	}
	#endregion AlterTable SageFRSettings

	#region AlterTable Products
	/// <summary>
	/// Adds a single nullable TaxCountryISOCode column, also two characters wide, to Products.
	/// </summary>
	internal sealed class _4_71_DataProductUpdate : AbstractDbVerXCallBack
	{
		private const string cst_AlterAddTaxCountryISOCode = @"ALTER TABLE Products ADD TaxCountryISOCode [nvarchar](2) NULL";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddTaxCountryISOCode, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// A non-zero return counts as success, and 0 falls through to the error after the
				// command is disposed.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
			}
			return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
		}
	}
	#endregion AlterTable Products
}

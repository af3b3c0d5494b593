/*
 * Adds eight nullable custom-field columns to the Users table: four nvarchar(100) text fields, two
 * floats, one datetime and one ntext block. Init checks information_schema for CustomFieldText1
 * alone and records the answer in _Exists. Execute depends on Init having run first on the same
 * instance and returns success immediately when the flag is set. Otherwise it runs the eight ALTER
 * TABLE statements strictly in declaration order, each nested inside the success branch of the one
 * before.
 */
#region Usings

using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using System.Data;

#endregion

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _5_52_DataUserUpdate : AbstractDbVerXCallBack
	{
		#region Constantes

		/// <summary>
		/// CustomFieldText1 stands for the whole set: when it exists, none of the other seven
		/// columns are checked or added.
		/// </summary>
		private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Users' and Column_Name='CustomFieldText1'";
		private const string cst_AlterAddCustomFieldText1 = "ALTER TABLE [Users] ADD CustomFieldText1 nvarchar(100) NULL";
		private const string cst_AlterAddCustomFieldText2 = "ALTER TABLE [Users] ADD CustomFieldText2 nvarchar(100) NULL";
		private const string cst_AlterAddCustomFieldText3 = "ALTER TABLE [Users] ADD CustomFieldText3 nvarchar(100) NULL";
		private const string cst_AlterAddCustomFieldText4 = "ALTER TABLE [Users] ADD CustomFieldText4 nvarchar(100) NULL";
		private const string cst_AlterAddCustomFieldFloat1 = "ALTER TABLE [Users] ADD CustomFieldFloat1 float NULL";
		private const string cst_AlterAddCustomFieldFloat2 = "ALTER TABLE [Users] ADD CustomFieldFloat2 float NULL";
		private const string cst_AlterAddCustomFieldDate1 = "ALTER TABLE [Users] ADD CustomFieldDate1 datetime NULL";
		private const string cst_AlterAddCustomFieldBlock1 = "ALTER TABLE [Users] ADD CustomFieldBlock1 nText NULL";
		#endregion

		#region Variables

		/// <summary>
		/// Defaults to false, so an instance whose Init was skipped treats the columns as missing.
		/// </summary>
		private bool _Exists;

		#endregion

		#region Initialisation

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			// Vérification si la colonne existe
			using (var request = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Text))
			{
				// Only a boxed int equal to 1 sets _Exists. Null from the cast, or a count of 0,
				// sends Execute down the ALTER chain.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;
				if (result != null && result == 1)
				{
					this._Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		#endregion

		#region Méthode Override

		/// <summary>
		/// Mise à jour de d'une table.
		/// </summary> 
		/// <param name="sender">L'object sender</param> 
		/// <param name="args">Les paramètres de la callback.</param> 
		/// <returns>Le résultat de l'opération.</returns> 
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!this._Exists)
			{
				using (var request = new ITCSQLCommande(cst_AlterAddCustomFieldText1, CommandType.Text, ITCTypeRequete.Text))
				{
					// Each nested step runs only after the previous ALTER returns nonzero. For
					// example, if the fourth statement, which adds CustomFieldText4, returns 0,
					// then the float, date and block columns are not attempted, the first three
					// added columns stay in place, and control drops to the error return below.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						using (var request2 = new ITCSQLCommande(cst_AlterAddCustomFieldText2, CommandType.Text, ITCTypeRequete.Text))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request2) != 0)
							{
								using (var request3 = new ITCSQLCommande(cst_AlterAddCustomFieldText3, CommandType.Text, ITCTypeRequete.Text))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request3) != 0)
									{
										using (var request4 = new ITCSQLCommande(cst_AlterAddCustomFieldText4, CommandType.Text, ITCTypeRequete.Text))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request4) != 0)
											{
												using (var request5 = new ITCSQLCommande(cst_AlterAddCustomFieldFloat1, CommandType.Text, ITCTypeRequete.Text))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request5) != 0)
													{
														using (var request6 = new ITCSQLCommande(cst_AlterAddCustomFieldFloat2, CommandType.Text, ITCTypeRequete.Text))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request6) != 0)
															{
																using (var request7 = new ITCSQLCommande(cst_AlterAddCustomFieldDate1, CommandType.Text, ITCTypeRequete.Text))
																{
																	if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request7) != 0)
																	{
																		using (var request8 = new ITCSQLCommande(cst_AlterAddCustomFieldBlock1, CommandType.Text, ITCTypeRequete.Text))
																		{
																			if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request8) != 0)
																			{
																				// Reached only when all eight statements returned
																				// nonzero.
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
					// This is the shared error result for a zero return at any of the eight steps,
					// and the using blocks already exited have disposed their commands.
					return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
				}
			}
			else
			{
				return ResultServiceHelper.NewResultOK();
			}
		}

		#endregion

	}
}

/*
 * Brings the SageFRExportDocumentsSettings table to version 9.00 by adding eight nullable
 * nvarchar(35) columns. Init counts the rows in information_schema.columns that match
 * MapCustomFieldText1Customers and stores the outcome in _Exists, which Execute then reads, so
 * Init has to run first. When that column is missing, Execute runs the eight ALTER TABLE
 * statements one after another, each only after the previous one returned non-zero. It returns OK
 * after the last one, or the ErrorUpdatingDatabase error at the first zero. When the column is
 * present, Execute runs nothing and returns OK.
 */
using System;
using System.Data;
using System.Linq;

using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Classe permettant la mis à jour de la base de donnée vers la version 9.00.
	/// </summary>
	internal sealed class _9_00_DataSageFRExportDocumentsSettingsUpdate : AbstractDbVerXCallBack
	{
        /// <summary>
        /// Gives 1 when the column is there and 0 when it is not; only this first column is probed,
        /// and its presence alone makes Execute skip all eight ALTER statements.
        /// </summary>
        private const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'SageFRExportDocumentsSettings' and Column_Name='MapCustomFieldText1Customers'";
		/// <summary>
		/// Defaults to false, so if Execute runs without a prior Init it attempts every ALTER.
		/// </summary>
		private Boolean _Exists = false;

		/// <summary>
		/// Each ALTER adds one nullable nvarchar(35) column, so existing rows simply get NULL and
		/// no default value is needed.
		/// </summary>
		private const string cst_AlterAddMapCustomFieldText1Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldText1Customers  nvarchar(35) NULL";
		private const string cst_AlterAddMapCustomFieldText2Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldText2Customers  nvarchar(35) NULL";
		private const string cst_AlterAddMapCustomFieldText3Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldText3Customers  nvarchar(35) NULL";
		private const string cst_AlterAddMapCustomFieldText4Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldText4Customers  nvarchar(35) NULL";
		/// <summary>
		/// The Float constants add columns named MapCustomFieldNumeric1Customers and
		/// MapCustomFieldNumeric2Customers, stored as nvarchar(35) like the others.
		/// </summary>
		private const string cst_AlterAddMapCustomFieldFloat1Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldNumeric1Customers nvarchar(35) NULL";
		private const string cst_AlterAddMapCustomFieldFloat2Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldNumeric2Customers nvarchar(35) NULL";
		/// <summary>
		/// The Date column is nvarchar(35) as well, so whatever it holds is kept as text of at most
		/// 35 characters.
		/// </summary>
		private const string cst_AlterAddMapCustomFieldDate1Customers = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapCustomFieldDate1Customers  nvarchar(35) NULL";

		/// <summary>
		/// Last step of the chain in Execute; only a non-zero return from this one yields the OK
		/// result.
		/// </summary>
		private const string cst_AlterAddMapOrderNumberSageDocLines = "ALTER TABLE [SageFRExportDocumentsSettings] ADD MapOrderNumberSageDocLines nvarchar(35) NULL";
		/// <summary>
		/// Initialise une instance de la classe <see cref="_9_00_DataSageFRExportDocumentsSettingsUpdate" />
		/// </summary>
		public _9_00_DataSageFRExportDocumentsSettingsUpdate()
			: base()
		{
		}

		/// <summary>
		/// Initialisation de l'élément
		/// </summary>
		/// <param name="sender">Object à l'origine de l'appel</param>
		/// <param name="args">Arguments pour la mise à jour</param>
		/// <returns>Une liste d'erreurs</returns>
		public override IResult Init(Object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande l_SQLCommande = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_ColumnExists, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
			{
                // The as cast gives null when the scalar is not a boxed Int32, for example a null
                // or DBNull result.
                Int32? l_K = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, l_SQLCommande) as Int32?;

                // A null compares unequal to 1, so it counts as missing: a count of 1 gives true,
                // while 0 or null gives false and Execute will add the columns.
                _Exists = l_K == 1 ? true : false;
			}
			return ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Exécute la mis à jour de la base de donnée
		/// </summary>
		/// <param name="sender">Object à l'origine de l'appel</param>
		/// <param name="args">Arguments pour la mise à jour</param>
		/// <returns>Une liste d'erreurs</returns>
		public override IResult Execute(Object sender, IOxDbVersXCallBackArgs args)
		{
			// _Exists holds whatever the last Init found; Execute does not recheck the schema
			// itself.
			if (_Exists == false)
			{
				using (ITCSQLCommande l_AlterAddMapCustomFieldText1Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldText1Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
				{
					// Each ALTER runs only after the previous one returned non-zero; a zero at any
					// step falls through every enclosing block to the error result.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldText1Customers) != 0)
					{
						using (ITCSQLCommande l_AlterAddMapCustomFieldText2Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldText2Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldText2Customers) != 0)
							{
								using (ITCSQLCommande l_AlterAddMapCustomFieldText3Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldText3Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldText3Customers) != 0)
									{
										using (ITCSQLCommande l_AlterAddMapCustomFieldText4Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldText4Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldText4Customers) != 0)
											{
												using (ITCSQLCommande l_AlterAddMapCustomFieldFloat1Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldFloat1Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldFloat1Customers) != 0)
													{
														using (ITCSQLCommande l_AlterAddMapCustomFieldFloat2Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldFloat2Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldFloat2Customers) != 0)
															{
																using (ITCSQLCommande l_AlterAddMapCustomFieldDate1Customers = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapCustomFieldDate1Customers, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
																{
																	if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_AlterAddMapCustomFieldDate1Customers) != 0)
																	{
																		using (ITCSQLCommande l_SQLCommandeAccounts = new ITCSQLCommande(_9_00_DataSageFRExportDocumentsSettingsUpdate.cst_AlterAddMapOrderNumberSageDocLines, CommandType.Text, ITCTypeRequete.QueryAsSingleton))
																		{
																			if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, l_SQLCommandeAccounts) != 0)
																			{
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
				// Reached when any of the eight ALTER calls returned zero; columns added by
				// earlier steps are not removed here.
				return ResultServiceHelper.NewError(Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}
			// The probed column is already present, so nothing is run and the update counts as
			// done.
			return ResultServiceHelper.NewResultOK();
		}
	}
}

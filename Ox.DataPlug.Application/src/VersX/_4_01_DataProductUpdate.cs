/*
 * Reshapes the Products table in two phases. Init runs ten schema statements strictly in sequence.
 * It adds AccountNumber, replaces PackagingQty with ObsoletePackagingQty by adding, copying and
 * dropping, adds four NeedToUpdate bit columns, then moves the values of RealtedItemsNeedToUpdate
 * into RelatedItemsNeedToUpdate and drops the old column. Each checked step runs only if the one
 * before it returned nonzero, so the first failure stops the chain with the database-update error
 * and leaves earlier changes applied. Execute then reads every product in one transaction and sets
 * three of the new flags according to whether the related-item text columns hold any text.
 */
#pragma warning disable CS1591
using System;
using System.Data;
using IxdeNia.Sys.ITCData;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.SQL;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.DataPlug.Application.Resources;

using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Derives from AbstractDbVerXCallBack and overrides only Init and Execute.
	/// </summary>
	internal sealed class _4_01_DataProductUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Constant SQL Sql : alter table
		/// </summary>
		private const string cst_AlterAddAccountNumber = "ALTER TABLE Products ADD AccountNumber nvarchar(20) NULL";

		/// <summary>
		/// Constant SQL Sql : add obsoletePackagingQty atrribute
		/// </summary>
		private const string cst_AlterAddObsoletePackagingQty = "ALTER TABLE Products ADD ObsoletePackagingQty  [smallint] NULL";

		/// <summary>
		/// Constant SQL Sql : set value to attribute obsoletePackagingQty
		/// </summary>
		private const string cst_AlterSetObsoletePackagingQty = "UPDATE Products set ObsoletePackagingQty = PackagingQty";

		/// <summary>
		/// Constant SQL Sql : drop attribute PackagingQty
		/// </summary>
		private const string cst_AlterDropPackagingQty = "ALTER TABLE Products drop column PackagingQty";

		/// <summary>
		/// Constant SQL Sql : add RelatedItemsNeedToUpdate attribute
		/// </summary>
		private const string cst_AlterAddRelatedItemsNeedToUpdate = "ALTER TABLE Products ADD RelatedItemsNeedToUpdate [bit] NULL";

		/// <summary>
		/// Constant SQL Sql : add RelatedItemOfNeedToUpdate attribute
		/// </summary>
		private const string cst_AlterAddRelatedItemOfNeedToUpdate = "ALTER TABLE Products ADD RelatedItemOfNeedToUpdate [bit] NULL";

		/// <summary>
		/// Constant SQL Sql : add LowerEndItemsNeedToUpdate attribute
		/// </summary>
		private const string cst_AlterAddLowerEndItemsNeedToUpdate = "ALTER TABLE Products ADD LowerEndItemsNeedToUpdate [bit] NULL";

		/// <summary>
		/// Constant SQL Sql : add HigherEndItemsNeedToUpdate attribute
		/// </summary>
		private const string cst_AlterAddHigherEndItemsNeedToUpdate = "ALTER TABLE Products ADD HigherEndItemsNeedToUpdate [bit] NULL";

		/// <summary>
		/// Constant SQL Sql : set RelatedItemsNeedToUpdate attribute
		/// </summary>
		private const string cst_AlterSetRelatedItemsNeedToUpdate = "UPDATE Products set RelatedItemsNeedToUpdate = RealtedItemsNeedToUpdate";

		/// <summary>
		/// Constant SQL Sql : drop attribute RealtedItemsNeedToUpdate
		/// </summary>
		private const string cst_AlterDropRealtedItemsNeedToUpdate = "ALTER TABLE Products drop column RealtedItemsNeedToUpdate";

		/// <summary>
		/// Constant SQL Sql : Get for Upgrade Products
		/// </summary>
		private const string SQLSelect_SelectProduct = "SELECT ID,RelatedItemOf,LowerEndItems,HigherEndItems FROM Products";

		/// <summary>
		/// Constant SQL Sql : Update Product
		/// </summary>
		private const string SQLUpdate_Product = "UPDATE Products " +
													"SET RelatedItemOfNeedToUpdate=#RelatedItemOfNeedToUpdate#, LowerEndItemsNeedToUpdate=#LowerEndItemsNeedToUpdate#, HigherEndItemsNeedToUpdate=#HigherEndItemsNeedToUpdate# " +
													"WHERE ID=#ID#";

		#region Constructeur
		/// <summary>
		/// Initialise une nvelle instance de la classe <see cref="_4_01_DataProductUpdate"/>.
		/// </summary>
		public _4_01_DataProductUpdate()
		{
		}
		#endregion

		/// <summary>
		/// Initialize sender et args.
		/// </summary>
		/// <param name="sender">sender.</param>
		/// <param name="args">args.</param>
		/// <returns>IResult.</returns>
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lM = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddAccountNumber, CommandType.Text, ITCTypeRequete.Query))
			{
				// Every statement is nested inside the success branch of the previous one. Each
				// copy must run after its target column exists and before its source column is
				// dropped, so the order cannot be rearranged.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM) != 0)
				{
					//add obsoletePackagingQty attribute
					using (ITCSQLCommande lM2 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddObsoletePackagingQty, CommandType.Text, ITCTypeRequete.Query))
					{
						if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM2) != 0)
						{
							//seet value of obsoletePackagingQty attribute
							using (ITCSQLCommande lM3 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterSetObsoletePackagingQty, CommandType.Text, ITCTypeRequete.Query))
							{
								// The copy's return value is not checked. An UPDATE that touches
								// no rows, as on an empty Products table, therefore does not stop
								// the chain.
								ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM3);

								//drop PackagingQty attribute
								using (ITCSQLCommande lM4 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterDropPackagingQty, CommandType.Text, ITCTypeRequete.Query))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM4) != 0)
									{
										//add RelatedItemsNeedToUpdate attribute
										using (ITCSQLCommande lM5 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddRelatedItemsNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM5) != 0)
											{
												//add RelatedItemOfNeedToUpdate attribute
												using (ITCSQLCommande lM6 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddRelatedItemOfNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
												{
													if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM6) != 0)
													{
														//add LowerEndItemsNeedToUpdate attribute
														using (ITCSQLCommande lM7 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddLowerEndItemsNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
														{
															if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM7) != 0)
															{
																//add HigherEndItemsNeedToUpdate attribute
																using (ITCSQLCommande lM8 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterAddHigherEndItemsNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
																{
																	if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM8) != 0)
																	{
																		//seet RelatedItemsNeedToUpdate attribute
																		using (ITCSQLCommande lM9 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterSetRelatedItemsNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
																		{
																			// As with the earlier copy, the result is ignored.
																			// After this line RealtedItemsNeedToUpdate can be
																			// dropped without losing its values.
																			ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM9);

																			//drop RealtedItemsNeedToUpdate attribute
																			using (ITCSQLCommande lM10 = new ITCSQLCommande(_4_01_DataProductUpdate.cst_AlterDropRealtedItemsNeedToUpdate, CommandType.Text, ITCTypeRequete.Query))
																			{
																				// Success comes only when this last statement
																				// returns nonzero. Every other path falls out of the
																				// nesting to the error below.
																				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM10) != 0)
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
				// Reached when any checked statement returns zero. Columns added before that point
				// are not removed here.
				return ResultServiceHelper.NewError(new[] { SR.ErrorUpdatingDatabase });
			}
		}

		/// <summary>
		/// Execute cet instance.
		/// </summary>
		/// <param name="sender">sender.</param>
		/// <param name="args">args.</param>
		/// <returns>IResult.</returns>
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			// Execute depends on Init. The UPDATE below writes RelatedItemOfNeedToUpdate,
			// LowerEndItemsNeedToUpdate and HigherEndItemsNeedToUpdate, which exist only after
			// Init's chain has run.
			IResult lResult;
			try
			{
				DataTable lDT = null;
				try
				{
					// The transaction spans the read and every per-row update, so an exception
					// anywhere lets the catch below roll back all the flag writes.
					args.ManagerDriver.StartTransaction();

					#region GET PRODUCTS
					using (ITCSQLCommandBuilder lQuery = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.tr_Select, SQLSelect_SelectProduct, false))
					{
						lDT = lQuery.ExecuteReaderDataTable();
					}
					#endregion

					#region UPGRADE PRODUCTS
					// With no rows the loop is skipped, and the empty transaction is still
					// committed, giving success.
					if (lDT.Rows.Count > 0)
					{
						Int32 ii = 0;
						foreach (DataRow lRow in lDT.Rows)
						{
							// The counter is pre-incremented, so progress counts from 1. With 10
							// products, the last message reports 10 of 10.
							Program.SetProcessName(STRUtils.Format(SR.UpdatingProductTable, ++ii, lDT.Rows.Count), false);

							// Flags start as null, not false. A column with no text leaves its
							// flag NULL in the database rather than storing false.
							Boolean? lRelatedItemOfNeedToUpdate = null;
							Boolean? lLowerEndItemsNeedToUpdate = null;
							Boolean? lHigherEndItemsNeedToUpdate = null;

							// Example: RelatedItemOf holding some text and LowerEndItems empty or
							// NULL give RelatedItemOfNeedToUpdate true and
							// LowerEndItemsNeedToUpdate null.
							if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<String>(lRow["RelatedItemOf"])))
								lRelatedItemOfNeedToUpdate = true;

							if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<String>(lRow["LowerEndItems"])))
								lLowerEndItemsNeedToUpdate = true;

							if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<String>(lRow["HigherEndItems"])))
								lHigherEndItemsNeedToUpdate = true;

							// A new command builder is created for each row and fills the #name#
							// placeholders of SQLUpdate_Product. The ID cast limits each update to
							// the row with the ID just read.
							using (ITCSQLCommandBuilder lQueryUpdt = new ITCSQLCommandBuilder(args.ManagerDriver, ITCTypeRequete.tr_Update, SQLUpdate_Product, false))
							{
								lQueryUpdt.AppliedSqlFormat();
								lQueryUpdt.SetValue("ID", DBUtils.Cast<Int32>(lRow["ID"]));
								lQueryUpdt.SetValue("RelatedItemOfNeedToUpdate", lRelatedItemOfNeedToUpdate);
								lQueryUpdt.SetValue("LowerEndItemsNeedToUpdate", lLowerEndItemsNeedToUpdate);
								lQueryUpdt.SetValue("HigherEndItemsNeedToUpdate", lHigherEndItemsNeedToUpdate);
								lQueryUpdt.ExecuteNonQuery();
							}
						}
					}
					#endregion

					// The commit happens only after every row has been updated. Reaching this
					// point without an exception is what lets the result become success.
					args.ManagerDriver.Transaction_Commit();
				}
				finally
				{
					// The table is released whether or not an exception occurred, and this runs
					// before the outer catch rolls back.
					ClassUtils.FreeAndNull(ref lDT);
				}
				lResult = ResultServiceHelper.NewResultOK();
			}
			catch (Exception Ex)
			{
				// Any exception from reading, updating or committing lands here. The rollback
				// undoes the flag updates, and the message carries the step name as a prefix so
				// the failing step can be identified.
				args.ManagerDriver.Transaction_RollBack();
				lResult = ResultServiceHelper.GetDataResultError<Object>("4_01_DataProductUpdate : " + Ex.Message, Ex);
			}
			return lResult;
		}
	}
}

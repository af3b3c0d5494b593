/*
 * Makes ProductPackaging.Quantity a non-null float with a default of 1. Execute first fills NULL
 * quantities with 1 through a parameter, then takes one of two paths chosen by
 * DataHelper.IsLocalDB. Outside LocalDB it drops the column default, tightens the column and sets
 * the default back to 1 with column-level ALTER statements. On LocalDB it reads the default
 * constraint's name from the system catalog, drops that named constraint, tightens the column and
 * adds a new constraint named DEFAULTQTYVALUE. Each path stops at the first statement reporting a
 * zero count and returns the database-update error.
 */
using System;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using System.Data;
using Ox.Sys.OxServices.Data;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Set ProductPackaging.Quantity to not null
	/// </summary>
	internal sealed class _7_90_DataProductPackagingUpdate : AbstractDbVerXCallBack
	{
		#region constants
		private const string cst_AlterColQuantityInStock = @"ALTER TABLE[ProductPackaging] ALTER COLUMN[Quantity] float not NULL";
		private const string cst_AlterColQuantityInStockDropDefault = @"ALTER TABLE[ProductPackaging] ALTER COLUMN[Quantity] DROP DEFAULT";
		private const string cst_AlterColQuantityInStockSetDefault = @"ALTER TABLE[ProductPackaging] ALTER COLUMN[Quantity] set DEFAULT(1)";
		/// <summary>
		/// {0} takes the constraint name read from sys.default_constraints, with any ] doubled so
		/// the bracketed name stays one identifier.
		/// </summary>
		private const string cst_DropConstraint = @"ALTER TABLE ProductPackaging DROP CONSTRAINT [{0}]";
		/// <summary>
		/// Returns the default constraint name of ProductPackaging.Quantity.
		/// ExecuteScalar takes the first row.
		/// </summary>
		private const string cst_findConstraintName = @"SELECT 
                                                        dc.Name    
                                                        FROM sys.tables t
                                                        INNER JOIN sys.default_constraints dc ON t.object_id = dc.parent_object_id
                                                        INNER JOIN sys.columns c ON dc.parent_object_id = c.object_id AND c.column_id = dc.parent_column_id
                                                        where t.name = 'ProductPackaging' AND c.name = 'Quantity'";
		/// <summary>
		/// The new default gets a fixed name instead of a server-generated one.
		/// </summary>
		private const string cst_AlterAddConstraint = @"ALTER TABLE [ProductPackaging] ADD CONSTRAINT DEFAULTQTYVALUE DEFAULT 1 FOR QUANTITY";
		private const string cst_UpdateNullQuantity = @"UPDATE [ProductPackaging] SET [Quantity] = @Quantity WHERE [Quantity] IS NULL";


		#endregion constants

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DataProductPackagingUpdate()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			// Rows with no quantity take the default, 1, first: the NOT NULL change below fails
			// while a row still holds NULL.
			using (var commandNullQuantity = new ITCSQLCommande(cst_UpdateNullQuantity, CommandType.Text, ITCTypeRequete.Execute))
			{
				commandNullQuantity.AddParametre(args.ManagerDriver.NewDataParameter("Quantity", 1));
				// The row count is not checked: zero rows updated only means no NULL quantities
				// were present.
				ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandNullQuantity);
			}
			// The two branches differ in how the old default is removed: by a column clause here,
			// or by looking up and dropping the named constraint on LocalDB.
			if (!DataHelper.IsLocalDB)
			{
				// Drop, alter and set default run in this order; each step runs only if the
				// previous one reported a non-zero count.
				using(var command1 = new ITCSQLCommande(cst_AlterColQuantityInStockDropDefault, ITCTypeRequete.Execute))
				{
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1) != 0)
					{
						using (var command = new ITCSQLCommande(cst_AlterColQuantityInStock, CommandType.Text, ITCTypeRequete.Execute))
						{
							// No row holds NULL any more (see the UPDATE above).
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
							{
								using (var command2 = new ITCSQLCommande(cst_AlterColQuantityInStockSetDefault, CommandType.Text, ITCTypeRequete.Execute))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command2) != 0)
									{
										return ResultServiceHelper.NewResultOK();
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// The name is looked up rather than fixed, since an existing default may carry any
				// name.
				using (var commandGetConstraintName = new ITCSQLCommande(cst_findConstraintName, CommandType.Text, ITCTypeRequete.tr_Scalar))
				{
					var constraint = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, commandGetConstraintName);
					// A null scalar means no default was found on Quantity; that case falls
					// through to the error and the column is not altered.
					if (constraint != null)
					{
						// Example: a constraint named a]b becomes [a]]b] in the DROP statement.
						using (var commandDropConstraint = new ITCSQLCommande(String.Format(cst_DropConstraint, constraint.ToString().Replace("]", "]]")), CommandType.Text, ITCTypeRequete.Execute))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandDropConstraint) != 0)
							{
								using (var command = new ITCSQLCommande(cst_AlterColQuantityInStock, CommandType.Text, ITCTypeRequete.Execute))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
									{
										// Restores a default of 1 under the new name, so inserts
										// that omit Quantity still get a value once the column is
										// NOT NULL.
										using (var commandNewConstraint = new ITCSQLCommande(cst_AlterAddConstraint, CommandType.Text, ITCTypeRequete.Execute))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, commandNewConstraint) != 0)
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
			// Shared failure exit for both branches and for a missing constraint name.
			return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
		}

		#endregion public overrides methods
	}
}

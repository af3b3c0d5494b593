/*
 * Adds a DocType tinyint column to OrdersBundleDetails and widens Quantity to a nullable float,
 * but only while DocType is still absent. Init counts DocType in information_schema.columns and
 * records in _Exists whether it is already there. Execute reads that flag, so Init must run first
 * on the same instance. When DocType is missing, Execute alters Quantity and then adds DocType,
 * and stops at the first statement whose reported count is zero.
 */
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Add new column into OrdersBundleDetails table for DocType
	/// Alter column data type fot OrdersBundleDetails.Quantity
	/// </summary>
	internal sealed class _7_90_DatOrdersBundleDetailsUpdate : AbstractDbVerXCallBack
	{
		#region constants
		private const string cst_AlterColDocType = @"ALTER TABLE OrdersBundleDetails ADD DocType tinyint";
		private const string cst_AlterColQuantityInStock = @"ALTER TABLE OrdersBundleDetails ALTER COLUMN Quantity float NULL";
		/// <summary>
		/// A result of 1 means the column is present; any other value leaves _Exists false.
		/// </summary>
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'OrdersBundleDetails' and Column_Name='DocType'";
		#endregion constants

		#region private properties
		private bool _Exists;
		#endregion private properties

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DatOrdersBundleDetailsUpdate()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Execute))
			{
				// The as int? cast gives null when the scalar is null or not a boxed int, so only
				// an int equal to 1 sets the flag.
				var intResult = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;

				if (intResult.HasValue && intResult == 1)
				{
					_Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var command = new ITCSQLCommande(cst_AlterColQuantityInStock, CommandType.Text, ITCTypeRequete.Execute))
				{
					// Quantity is altered before DocType is added, so a failure at either step
					// leaves DocType absent and the next Init still finds it missing.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						using (var command1 = new ITCSQLCommande(cst_AlterColDocType, CommandType.Text, ITCTypeRequete.Execute))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1) != 0)
							{
								return ResultServiceHelper.NewResultOK();
							}
						}
					}
				}
				// Reached when either statement reports a zero count; with DocType already present
				// the method returns OK without touching the table.
				return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);

			}
			else
			{
				return ResultServiceHelper.NewResultOK();
			}
		}
		#endregion public overrides methods
	}
}

/*
 * Brings the Orders table to this schema step: TotalWeight becomes a nullable float,
 * PMPTransactionID is added as nvarchar(40), DocType is added as tinyint and existing orders get
 * DocType 0. Init checks information_schema for DocType and sets _Exists, and Execute skips all
 * work when that flag is set, so Init has to run first. The four statements run in a fixed chain,
 * and the first of the three schema changes that reports a zero count ends it with an error.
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
	/// Add new column into Orders table for DocType
	/// Alter column data type fot Orders.TotalWeight
	/// Alter column data type fot Orders.PMPTransactionID
	/// </summary>
	internal sealed class _7_90_DataOrderUpdate : AbstractDbVerXCallBack
	{
		#region constants
		private const string cst_AlterAddColDocType = @"ALTER TABLE Orders ADD DocType tinyint";
		private const string cst_AlterColTotalWeight = @"ALTER TABLE Orders ALTER COLUMN TotalWeight float NULL";
		/// <summary>
		/// Adds PMPTransactionID; this column is not part of the existence check, only DocType is.
		/// </summary>
		private const string cst_AlterColPMPTransactionID = @"ALTER TABLE Orders ADD PMPTransactionID [nvarchar] (40) NULL";
		/// <summary>
		/// No WHERE clause, so every row, existing orders included, gets DocType 0.
		/// </summary>
		private const string cst_UpdateColDocType = @"UPDATE [Orders] SET [DocType] = 0";
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='DocType'";
		#endregion constants

		#region private properties
		private bool _Exists;
		#endregion private properties

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DataOrderUpdate()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.Execute))
			{
				// The as int? cast gives null for a null or non-int scalar, which leaves _Exists
				// false.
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
				using (var command = new ITCSQLCommande(cst_AlterColTotalWeight, CommandType.Text, ITCTypeRequete.Execute))
				{
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						using (var command2 = new ITCSQLCommande(cst_AlterColPMPTransactionID, CommandType.Text, ITCTypeRequete.Execute))
						{
							if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command2) != 0)
							{
								// DocType is added after the other two statements, so it marks
								// them as applied; until it exists, Init reports it missing and
								// Execute runs the whole chain again.
								using (var command1 = new ITCSQLCommande(cst_AlterAddColDocType, CommandType.Text, ITCTypeRequete.Execute))
								{
									if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command1) != 0)
									{
										using (var command3 = new ITCSQLCommande(cst_UpdateColDocType, CommandType.Text, ITCTypeRequete.Execute))
										{
											// Its count is ignored: an empty Orders table updates
											// zero rows, and that is not treated as a failure.
											ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command3);
											return ResultServiceHelper.FormatNewResultOK();
										}
									}
								}
							}
						}
					}
				}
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

/*
 * Adds three pairs of nullable nvarchar(50) option name and value columns to the OrdersDetail
 * table as a database version step. Init runs one query against information_schema and stores in
 * _Exists whether OptionName1 is already present. Execute reads that flag, so Init has to run
 * first on the same instance. Only OptionName1 is probed, so if it is present Execute skips all
 * six ALTER statements. If it is missing, Execute sends the six statements as one fixed chain and
 * returns an error result when a name column step reports zero.
 */
namespace Ox.DataPlug.Application.VersX
{
	#region Imports


	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;
	using IxdeNia.Sys.ITCData.ManagerDrivers;

	using Ox.Sys.OxServices.Contracts;
	using Ox.Sys.OxServices.Data.VerX;
	using Ox.Sys.OxServices.Helpers;

	using Ox.DataPlug.Application.Resources;
	#endregion

	internal sealed class _4_88_DataOrdersDetailUpdate : AbstractDbVerXCallBack
	{
		#region Fields

		private const string cst_AlterAddOptionName1 = "ALTER TABLE OrdersDetail ADD OptionName1  [nvarchar](50) NULL";
		private const string cst_AlterAddOptionValue1 = "ALTER TABLE OrdersDetail ADD OptionValue1 [nvarchar](50) NULL";
		private const string cst_AlterAddOptionName2 = "ALTER TABLE OrdersDetail ADD OptionName2  [nvarchar](50) NULL";
		private const string cst_AlterAddOptionValue2 = "ALTER TABLE OrdersDetail ADD OptionValue2 [nvarchar](50) NULL";
		private const string cst_AlterAddOptionName3 = "ALTER TABLE OrdersDetail ADD OptionName3  [nvarchar](50) NULL";
		private const string cst_AlterAddOptionValue3 = "ALTER TABLE OrdersDetail ADD OptionValue3 [nvarchar](50) NULL";

		/// <summary>
		/// CASE WHEN EXISTS reduces the probe to a single scalar: 1 when OptionName1 is already a
		/// column of OrdersDetail, otherwise 0.
		/// </summary>
		private const string cst_ColumnExists = "select case when exists((select * from information_schema.columns where table_name = 'OrdersDetail' and column_name = 'OptionName1')) then 1 else 0 end";

		/// <summary>
		/// Init sets this and Execute reads it. It stays false, and Execute then alters the table,
		/// if Init was not called or the probe did not return 1.
		/// </summary>
		private bool _Exists;
		#endregion

		#region Methods
		
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_ColumnExists,
			                                        System.Data.CommandType.Text,
			                                        ITCTypeRequete.Execute))
			{
				// The scalar is cast with as to int?, so a null or non-int result has no value and
				// leaves _Exists false.
				var result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;
				if (result.HasValue && result == 1)
				{
					_Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (_Exists == false)
				using (var command = new ITCSQLCommande(cst_AlterAddOptionName1, System.Data.CommandType.Text, ITCTypeRequete.Execute))
				{
					// Each name column result must be non-zero before the chain goes on to its
					// value column. The value column results are not checked, and only after the
					// third value column does the method return OK.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						using (var command2 = new ITCSQLCommande(cst_AlterAddOptionValue1, System.Data.CommandType.Text, ITCTypeRequete.Execute))
						{
							ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command2);
							using (var command3 = new ITCSQLCommande(cst_AlterAddOptionName2, System.Data.CommandType.Text, ITCTypeRequete.Execute))
							{
								if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command3) != 0)
								{
									using (var command4 = new ITCSQLCommande(cst_AlterAddOptionValue2, System.Data.CommandType.Text, ITCTypeRequete.Execute))
									{
										ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command4);
										using (var command5 = new ITCSQLCommande(cst_AlterAddOptionName3, System.Data.CommandType.Text, ITCTypeRequete.Execute))
										{
											if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command5) != 0)
											{
												using (var command6 = new ITCSQLCommande(cst_AlterAddOptionValue3, System.Data.CommandType.Text, ITCTypeRequete.Execute))
												{
													ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command6);
													return ResultServiceHelper.NewResultOK();
												}
											}
										}
									}
								}
							}
						}
					}

					// Reached when any of the three name column steps returns 0. The statements
					// after that point in the chain are not sent.
					return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
				}

			// OptionName1 already exists, so no statement runs and the step reports success.
			return ResultServiceHelper.NewResultOK();
		}
		#endregion
	}
}

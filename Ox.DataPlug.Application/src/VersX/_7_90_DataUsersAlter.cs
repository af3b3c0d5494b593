/*
 * Changes the four Users address columns for billing and shipping floor and building to nullable
 * nvarchar(40). Init counts which of those four column names exist in information_schema and sets
 * _Exists only when all four are present. Execute depends on that flag, so Init has to run before
 * it on the same instance. When the flag is set, Execute applies the four ALTER statements in list
 * order and stops with an error at the first zero count; otherwise it returns success without
 * changes.
 */
using System.Collections.Generic;
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;


namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Alter column list to set data type floor and building
	/// </summary>
	internal sealed class _7_90_DataUsersAlter : AbstractDbVerXCallBack
	{
		#region private properties
		private bool _Exists;
		#endregion private properties

		#region constants
		// Search columns existency
		private const string cst_ColumnsExists = @"select Count(4) from information_schema.columns where table_name = 'Users' 
													and ( Column_Name='BillingAddressFloor' 
														 or Column_Name='BillingAddressBuilding' 
														 or Column_Name='ShippingAddressFloor'
														 or Column_Name='ShippingAddressBuilding'
													)
													";
		
		// Columns
		private const string cst_AlterColBillingAddressFloor = @"ALTER TABLE Users ALTER COLUMN BillingAddressFloor [nvarchar](40) NULL";
		/// <summary>
		/// Like the billing floor statement, each ALTER keeps its column nullable and sets its
		/// width to 40 characters.
		/// </summary>
		private const string cst_AlterColBillingAddressBuilding = @"ALTER TABLE Users ALTER COLUMN BillingAddressBuilding [nvarchar](40) NULL";
		private const string cst_AlterColShippingAddressFloor = @"ALTER TABLE Users ALTER COLUMN ShippingAddressFloor [nvarchar](40) NULL";
		private const string cst_AlterColShippingAddressBuilding = @"ALTER TABLE Users ALTER COLUMN ShippingAddressBuilding [nvarchar](40) NULL";
		#endregion constants

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DataUsersAlter()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnsExists, System.Data.CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute))
			{
				var intResult = IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;

				// The value is the number of matching names, whatever constant Count is given: all
				// four present gives 4; with three present it is 3 and no column is altered.
				if (intResult.HasValue && intResult == 4)
				{
					_Exists = true;
				}
			}
			return ResultServiceHelper.NewResultOK();
		}
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (_Exists)
			{
				// A failure partway leaves the earlier columns altered; for example, a zero count
				// on the shipping floor statement returns the error after both billing columns
				// have changed.
				foreach (var command in CommandList())
				{
					if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
					{
						return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
					}
				}
				return ResultServiceHelper.NewResultOK();
			}

			// Reached when fewer than four columns were found; this is reported as success with
			// nothing changed.
			return ResultServiceHelper.NewResultOK();
		}
		/// <summary>
		/// The order of this list is the order in which Execute applies the statements.
		/// </summary>
		private List<IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			var list = new List<IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>()
			{      
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColBillingAddressFloor, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColBillingAddressBuilding, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColShippingAddressFloor, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColShippingAddressBuilding, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
			};
			return list;
		}
		#endregion public overrides methods
	}
}

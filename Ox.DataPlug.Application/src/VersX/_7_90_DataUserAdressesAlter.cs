/*
 * Changes UsersAddresses.AddressFloor and AddressBuilding to nullable nvarchar(40). Init counts
 * how many of the two columns exist and sets _Exists only when both do; Execute reads that flag,
 * so Init must run first on this instance. Unlike the add-column steps, the work here runs only
 * when the columns are already present, and it is skipped with success when either one is missing.
 */
using System.Collections.Generic;
using System.Linq;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;


namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Alter column AddressBuilding and AddressFloor columns
	/// in UsersAddress table
	/// </summary>
	internal sealed class _7_90_DataUserAdressesAlter : AbstractDbVerXCallBack
	{
		#region private properties
		private bool _Exists;
		#endregion private properties

		#region constants
		/// <summary>
		/// COUNT of any constant counts rows, so the value is the number of matching column names:
		/// 2 when both exist, 1 or 0 otherwise.
		/// </summary>
		private const string cst_ColumnsExists = @"select Count(2) from information_schema.columns where table_name = 'UsersAddresses' 
													and (Column_Name='AddressBuilding'
														 or Column_Name='AddressFloor'
													)
													";

		private const string cst_AlterColAddressFloor = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressFloor [nvarchar](40) NULL";
		private const string cst_AlterColAddressBuilding = @"ALTER TABLE UsersAddresses ALTER COLUMN AddressBuilding [nvarchar](40) NULL";
		#endregion constants

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DataUserAdressesAlter()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnsExists, System.Data.CommandType.Text, IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute))
			{
				var intResult = IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command) as int?;

				// Exactly 2 is required; a schema with only one of the columns gives 1 and leaves
				// _Exists false.
				if (intResult.HasValue && intResult == 2)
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
				// Commands run in list order, floor then building; the first one reporting zero
				// ends the loop with an error, and the building column is then left unaltered.
				foreach (var command in CommandList())
				{
					if (IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
					{
						return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
					}
				}
				return ResultServiceHelper.NewResultOK();
			}

			// Missing columns are not an error: the step reports success and changes nothing.
			return ResultServiceHelper.NewResultOK();
		}
		/// <summary>
		/// Builds the ALTER commands anew on each call, in the order Execute applies them.
		/// </summary>
		private List<IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			var list = new List<IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>()
			{      
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColAddressFloor, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
				
				new IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColAddressBuilding, 
					System.Data.CommandType.Text, 
					IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.Execute),
			};
			return list;
		}
		#endregion public overrides methods
	}
}

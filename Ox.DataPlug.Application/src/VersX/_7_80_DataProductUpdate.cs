/*
 * Adds a nullable bit column LinkedProductTax to Products unless Init's information_schema probe
 * already found it. Init sets _Exists from the probe and Execute reads it, so Init has to run
 * first.
 */
using System.Linq;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security.Principal;

namespace Ox.DataPlug.Application.VersX
{
	sealed class _7_80_DataProductUpdate : AbstractDbVerXCallBack
	{
		#region Constant(s)

		const string cst_ColumnExists = "select Count(1) from information_schema.columns where table_name = 'Products' and Column_Name='LinkedProductTax'";

		const string cst_AlterAddLinkedProductTax =
			"ALTER TABLE Products ADD LinkedProductTax bit NULL";
	
		#endregion

		#region Init

		bool _Exists;

		#endregion

		public _7_80_DataProductUpdate()
		{

		}

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var request = new ITCSQLCommande(cst_ColumnExists, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
			{				
				// Only an int count of exactly 1 marks the column as present; null or another type
				// leaves _Exists false.
				var _Result = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, request) as int?;				
				if(_Result.HasValue && _Result == 1)
					_Exists = true;
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (var request = new ITCSQLCommande(cst_AlterAddLinkedProductTax, System.Data.CommandType.Text, ITCTypeRequete.GenericColumn))
				{
					// A zero return here is not reported as an error: control falls through to the
					// success result below, so every path through Execute that returns normally
					// returns OK.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, request) != 0)
					{
						return ResultServiceHelper.NewResultOK();
					}
				}
			}
			return ResultServiceHelper.NewResultOK();
		}
	}
}

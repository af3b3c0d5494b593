/*
 * Widens ProductPrices.PackagingUnit to a nullable float with a single ALTER statement, with no
 * Init override and no existence check, so Execute issues it on every call. A zero reported count
 * maps to the database-update error and any other count to success.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using System.Data;

namespace Ox.DataPlug.Application.VersX
{
	/// <summary>
	/// Alter column data type fot ProductPrices.PackagingUnit
	/// </summary>
	internal sealed class _7_90_DataProductPrices : AbstractDbVerXCallBack
	{
		#region constants
		private const string cst_AlterColPackagingUnit = @"ALTER TABLE ProductPrices ALTER COLUMN PackagingUnit float NULL";
		#endregion constants

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_DataProductPrices()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_AlterColPackagingUnit, CommandType.Text, ITCTypeRequete.Execute))
			{
				// Any non-zero count, negative values included, is taken as success.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
			}
			return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
		}
		#endregion public overrides methods
	}
}

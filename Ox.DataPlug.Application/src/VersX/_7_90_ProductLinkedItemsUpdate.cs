/*
 * Widens ProductLinkedItems.Quantity to a nullable float with one ALTER statement; there is no
 * Init and no existence check, so Execute issues the statement on every call.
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
	/// Alter column data type fot ProductLinkedItems.Quantity
	/// </summary>
	internal sealed class _7_90_ProductLinkedItemsUpdate : AbstractDbVerXCallBack
	{
		#region constants
		private const string cst_AlterColQuantityInStock = @"ALTER TABLE ProductLinkedItems ALTER COLUMN Quantity float NULL";
		#endregion constants

		#region public constructor
		/// <summary>
		/// Default constructor
		/// </summary>
		public _7_90_ProductLinkedItemsUpdate()
		{ }
		#endregion public constructor

		#region public overrides methods
		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (var command = new ITCSQLCommande(cst_AlterColQuantityInStock, CommandType.Text, ITCTypeRequete.Execute))
			{
				// Both results are returned inside the using block, so the command is disposed
				// either way; a zero count maps to the database-update error, any other count to
				// success.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
				return ResultServiceHelper.NewError(Resources.SR.ErrorUpdatingDatabase);
			}
		}
		#endregion public overrides methods
	}
}

/*
 * Adds three nullable columns to the Users table as one schema step: AccountNumber, RewardPoints
 * and SubscribeToSMSMarketing. Init runs the ALTER statements in that order, each only after the
 * previous one returned nonzero. Execute does no data work.
 */
#pragma warning disable CS1591
using System.Data;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _4_01_DataUserUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Constant SQL Sql : alter table
		/// </summary>
		private const string cst_AlterAddAccountNumber = "ALTER TABLE Users ADD AccountNumber nvarchar(20) NULL";

		/// <summary>
		/// All three new columns accept NULL, so existing user rows need no values when the columns
		/// are added.
		/// </summary>
		private const string cst_AlterAddRewardPoints = "ALTER TABLE Users ADD RewardPoints int NULL";

		private const string cst_AlterAddSubscribeToSMSCampaign = "ALTER TABLE Users ADD SubscribeToSMSMarketing bit NULL";

		#region Constructeur
		/// <summary>
		/// Initialise une nvelle instance de la classe <see cref="_4_01_DataUserUpdate"/>.
		/// </summary>
		public _4_01_DataUserUpdate()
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
			using (ITCSQLCommande lM = new ITCSQLCommande(_4_01_DataUserUpdate.cst_AlterAddAccountNumber, CommandType.Text, ITCTypeRequete.Query))
			{
				// A zero return at any step skips the remaining statements and falls through to
				// the error result. Columns already added stay in place.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM) != 0)
				{
					using (ITCSQLCommande lM2 = new ITCSQLCommande(_4_01_DataUserUpdate.cst_AlterAddRewardPoints, CommandType.Text, ITCTypeRequete.Query))
					{
						if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM2) != 0)
						{
							using (ITCSQLCommande lM3 = new ITCSQLCommande(_4_01_DataUserUpdate.cst_AlterAddSubscribeToSMSCampaign, CommandType.Text, ITCTypeRequete.Query))
							{
								// Success requires all three statements to return nonzero.
								if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM3) != 0)
									return ResultServiceHelper.NewResultOK();
							}
						}
					}
				}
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
			// Nothing is seeded, so existing users keep NULL in all three new columns.
			return ResultServiceHelper.NewResultOK();
		}
	}
}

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
	/// <summary>
	/// Version 4.01 upgrade step for ShippingType: it adds nullable AccountNumber (up to 20
	/// characters) and ExternalShippingTypeName (up to 35 characters).
	/// </summary>
	internal sealed class _4_01_DataShippingTypeUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Constant SQL Sql : alter table
		/// </summary>
		private const string cst_AlterAddAccountNumber = "ALTER TABLE ShippingType ADD AccountNumber nvarchar(20) NULL";

		/// <summary>
		/// Constant SQL Sql : alter table
		/// </summary>
		private const string cst_AlterAddExternalShippingTypeName = "ALTER TABLE ShippingType ADD ExternalShippingTypeName nvarchar(35) NULL";

		#region Constructeur
		/// <summary>
		/// Initialise une nvelle instance de la classe <see cref="_4_01_DataShippingTypeUpdate"/>.
		/// </summary>
		public _4_01_DataShippingTypeUpdate()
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
			// ExternalShippingTypeName is added only if the AccountNumber ALTER returned non-zero;
			// any zero return gives ErrorUpdatingDatabase.
			using (ITCSQLCommande lM = new ITCSQLCommande(_4_01_DataShippingTypeUpdate.cst_AlterAddAccountNumber, CommandType.Text, ITCTypeRequete.Query))
			{
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM) != 0)
				{
					using (ITCSQLCommande lM2 = new ITCSQLCommande(_4_01_DataShippingTypeUpdate.cst_AlterAddExternalShippingTypeName, CommandType.Text, ITCTypeRequete.Query))
					{
						if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lM2) != 0)
							return ResultServiceHelper.NewResultOK();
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
			// No data change is needed: both new columns start as null.
			return ResultServiceHelper.NewResultOK();
		}
	}
}

/*
 * Changes Products.EANCode to a nullable nvarchar(48) each time Execute runs. There is no Init
 * override and no check of the current column type.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Data;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_13_DataProductUpdate: AbstractDbVerXCallBack
	{
		#region Constants
		private const string cst_AlterColEANCode = @"ALTER TABLE Products ALTER COLUMN EANCode nvarchar(48) NULL";
		#endregion Constants

		#region Constructor
		public _8_13_DataProductUpdate() : base() { }
		#endregion Constructor

		#region Overrides

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_AlterColEANCode, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				// A non-zero return, including a negative one, yields OK. A return of exactly 0
				// yields ErrorUpdatingDatabase.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) != 0)
				{
					return ResultServiceHelper.NewResultOK();
                }

                return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
            }
		}
		#endregion Overrides
	}
}

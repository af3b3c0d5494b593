/*
 * Adds a nullable CanonicalURL column of up to 100 characters to Products during Execute, while
 * Init only reports success.
 */
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using System.Security;
using System.Data;
using Ox.DataPlug.Application.Helper;
using Ox.DataPlug.Application.Resources;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _4_63_DataProductUpdate : AbstractDbVerXCallBack
	{
		/// <summary>
		/// Values longer than 100 characters do not fit this column.
		/// </summary>
		private const string cst_AlterAddCanonicalURL = @"ALTER TABLE Products ADD CanonicalURL [nvarchar](100) NULL";
		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute (object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande lit_Data = new ITCSQLCommande(cst_AlterAddCanonicalURL, System.Data.CommandType.Text, ITCTypeRequete.PartialFill))
			{
				// Any non-zero driver return, negative ones included, gives OK and only 0 returns
				// ErrorUpdatingDatabase; the using block disposes the command on either path.
				if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, lit_Data) != 0)
				{
					return ResultServiceHelper.NewResultOK();
				}
				return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
			}
		}
	}
}

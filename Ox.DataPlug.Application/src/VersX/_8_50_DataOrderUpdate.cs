/*
 * Adds nine nullable columns to Orders, from ShippingParam3 through OrderFlags, when
 * ShippingParam3 is absent. Init asks whether that one column exists and stores the answer in
 * _Exists. The other eight columns are not checked and are added or skipped together with it.
 * Execute reads the flag, so without Init the flag stays false and the additions run. The ALTER
 * statements run one by one in CommandList order and stop at the first that returns 0, so the
 * later columns are left out while the earlier ones have been issued.
 */
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;
using Ox.Sys.OxServices.Data.VerX;
using Ox.Sys.OxServices.Contracts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices.Helpers;

namespace Ox.DataPlug.Application.VersX
{
	internal sealed class _8_50_DataOrderUpdate : AbstractDbVerXCallBack
	{
		#region Constants
		/// <summary>
		/// The CASE form yields exactly one row holding 1 or 0, so the scalar reflects existence
		/// rather than a count of matching rows.
		/// </summary>
		private const string cst_ColumnExists = @"select case when exists((select * from information_schema.columns where table_name = 'Orders' and column_name = 'ShippingParam3')) then 1 else 0 end";
		private const string cst_AlterAddShippingParam3 = @"ALTER TABLE Orders ADD ShippingParam3 [nvarchar] (50) NULL";
		private const string cst_AlterAddAmountTaxesVATExc = @"ALTER TABLE Orders ADD AmountTaxesVATExc float NULL";
		private const string cst_AlterAddAmountTaxesVATInc = @"ALTER TABLE Orders ADD AmountTaxesVATInc float NULL";
		private const string cst_AlterAddAmountTaxesVATAmount = @"ALTER TABLE Orders ADD AmountTaxesVATAmount float NULL";
		private const string cst_AlterAddShippingTaxFormula = @"ALTER TABLE Orders ADD ShippingTaxFormula [ntext] NULL";
		private const string cst_AlterAddShippingAmountTaxList = @"ALTER TABLE Orders ADD ShippingAmountTaxList [ntext] NULL";
		private const string cst_AlterAddPMTFeesTaxFormula = @"ALTER TABLE Orders ADD PMTFeesTaxFormula [ntext] NULL";
		private const string cst_AlterAddPMTFeesAmountTaxList = @"ALTER TABLE Orders ADD PMTFeesAmountTaxList [ntext] NULL";
		private const string cst_AlterAddOrderFlags = @"ALTER TABLE Orders ADD OrderFlags [int] NULL";

		#endregion Constants
		#region Fields

		/// <summary>
		/// True when ShippingParam3 is found, and then Execute adds nothing.
		/// </summary>
		private Boolean _Exists;

		#endregion Fields

		#region Constructor

		public _8_50_DataOrderUpdate() : base() { }

		#endregion Constructor

		#region Overrides

		public override IResult Init(object sender, IOxDbVersXCallBackArgs args)
		{
			using (ITCSQLCommande sqlCmd = new ITCSQLCommande(cst_ColumnExists, CommandType.Text, ITCTypeRequete.SQLCommand))
			{
				Int32? iExists = ITCManagerDriver.ExecuteScalar(args.ManagerDriver, sqlCmd) as Int32?;
				if ((iExists.HasValue) && (iExists.Value == 1))
				{
					_Exists = true;
				}
			}

			return ResultServiceHelper.NewResultOK();
		}

		public override IResult Execute(object sender, IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				foreach (ITCSQLCommande sqlCmd in CommandList())
				{
					// Only a 0 return is an error; a negative or positive count moves on to the
					// next ALTER. For example, if the fifth statement returned 0, ShippingParam3
					// and the three AmountTaxes columns would already be issued and the remaining
					// five skipped.
					if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlCmd) == 0)
					{
						return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
                    }
				}
			}

            return ResultServiceHelper.NewResultOK();
		}

		#endregion Overrides
		#region Methodes
		/// <summary>
		/// Creates nine fresh commands on each call. A column appended here is added only on
		/// databases where ShippingParam3 is still missing.
		/// </summary>
		private List<ITCSQLCommande> CommandList()
		{
			return new List<ITCSQLCommande>()
			{
				new ITCSQLCommande(cst_AlterAddShippingParam3, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddAmountTaxesVATExc, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddAmountTaxesVATInc, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddAmountTaxesVATAmount, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddShippingTaxFormula, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddShippingAmountTaxList, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddPMTFeesTaxFormula, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddPMTFeesAmountTaxList, CommandType.Text, ITCTypeRequete.SQLCommand),
				new ITCSQLCommande(cst_AlterAddOrderFlags, CommandType.Text, ITCTypeRequete.SQLCommand)
			};
		}
		#endregion Methodes
	}
}

/*
 * Copies up to two product option values from the current mapping row onto the product entity,
 * marks the entity as a variant of its original SKU, and rebuilds its item code from the option
 * codes. It uses one per-row hook; the begin and end hooks do nothing.
 */
using System;
using Ox.CommonApplicationServices;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.InternalConstants;
using Ox.SageConnector.CallBackClass;
using Ox.SageMuranoConnector.Helper;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.WinEntity;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.CallBackClass
{
	[Serializable]
	[CallBackId(3)]
	public sealed class ItemOptionsCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		[NonSerialized]
		private IOxdbProviderConnection connection;

		/// <summary>
		/// The current row is wrapped in a one-element array, and every read below goes through
		/// dataRows[0].
		/// </summary>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			object obj = args.CurrentRow["ITEMSKU"];
			System.Data.DataRow[] dataRows = new System.Data.DataRow[] { args.CurrentRow };
			SageMuranoProductEntity productEntity = (SageMuranoProductEntity)args.CurrentEntity;
			if (CollectionUtils.IsElementArray(dataRows))
			{
				// If option 1 is present, it fills slot 1. Option 2 fills slot 2 only when it is
				// present and different from option 1, so a repeated code is not stored twice.
				if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE1CODE"])))
				{
					productEntity.OptionValues1.Code = DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE1CODE"]);
					// If the helper finds no name, the option value code is used as the display
					// name instead.
					productEntity.OptionValues1.Name = InnerServicesHelper.GetOption1ValueName(productEntity);
					if (STRUtils.IsNullOrEmpty(productEntity.OptionValues1.Name))
					{
						productEntity.OptionValues1.Name = productEntity.OptionValues1.Code;
					}
					productEntity.OptionTypes1.SystemName = DBUtils.Cast<string>(dataRows[0]["OPTIONTYPE1CODE"]);
					productEntity.OptionTypes1.Name = DBUtils.Cast<string>(dataRows[0]["OPTIONTYPE1NAME"]);
					if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2CODE"])) && DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2CODE"]) != DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE1CODE"]))
					{
						productEntity.OptionValues2.Code = DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2CODE"]);
						productEntity.OptionValues2.Name = DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2NAME"]);
						if (STRUtils.IsNullOrEmpty(productEntity.OptionValues2.Name))
						{
							productEntity.OptionValues2.Name = productEntity.OptionValues2.Code;
						}
						productEntity.OptionTypes2.SystemName = productEntity.OptionTypes2.Name = InnerServicesHelper.GetOption2TypeName(productEntity.OptionTypes2.SystemName);
					}
					// The parent SKU is taken before ItemSKU is rewritten below, so it keeps the
					// base code without options.
					productEntity.ParentItemSKU = productEntity.ItemSKU;
					productEntity.ProductType = new int?(110);
				}
				else if (!STRUtils.IsNullOrEmpty(DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2CODE"])))
				{
					productEntity.OptionValues1.Code = DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2CODE"]);
					productEntity.OptionValues1.Name = DBUtils.Cast<string>(dataRows[0]["OPTIONVALUE2NAME"]);
					if (STRUtils.IsNullOrEmpty(productEntity.OptionValues1.Name))
					{
						productEntity.OptionValues1.Name = productEntity.OptionValues1.Code;
					}
					productEntity.OptionTypes1.SystemName = productEntity.OptionTypes1.Name = InnerServicesHelper.GetOption2TypeName(productEntity.OptionTypes1.SystemName);
					productEntity.ParentItemSKU = productEntity.ItemSKU;
					productEntity.ProductType = new int?(110);
				}
				// These lines also run for rows with no option values, so the item code is rebuilt
				// from whatever option codes the entity already holds.
				productEntity.SageMuranoOption1Code = productEntity.OptionValues1.Code;
				productEntity.SageMuranoOption2Code = productEntity.OptionValues2.Code;
				// For example, base SKU A100 with codes RED and XL passes all three values to
				// CreateItemCodeWithOptions, and the result replaces ItemSKU.
				productEntity.ItemSKU = InnerServicesHelper.CreateItemCodeWithOptions(productEntity.ItemSKU, productEntity.SageMuranoOption1Code, productEntity.SageMuranoOption2Code);
			}
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		IOxdbProviderConnection ISageCallBack.Connection
		{
			set => connection = value;
		}
		protected override IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
		{
		}
	}
}

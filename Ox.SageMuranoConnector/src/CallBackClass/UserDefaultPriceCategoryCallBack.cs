/*
 * Sets a user's price category from the TarifaPrecio column and finds which of ten product price
 * slots corresponds to it. The mapping is done only when the constructor enabled it and supplied a
 * price index array. On a match, the slot position becomes the user's PriceIndex, and the tariff
 * description names the user's first category.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;
	using System.Data;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	[Serializable]
	public sealed class UserDefaultPriceCategoryCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack, ISageCallBack
	{
		#region Variables membres

		private bool _mapTariffCategory;
		[NonSerialized]
		private Ox.Sys.OxServices.Data.IOxdbProviderConnection connection;
		/// <summary>
		/// Indexed 0 to 9 by DoOnCallBack, so the array needs at least ten elements. Null entries
		/// are skipped.
		/// </summary>
		private int?[] productPriceIndex;

		#endregion

		#region Properties
		public bool MapTariffCategory
		{
			get
			{
				return _mapTariffCategory;
			}

			set
			{
				_mapTariffCategory = value;
			}
		}
		#endregion

		#region Méthodes privées

		#endregion

		#region Méthodes protected

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
		{
			if ( productPriceIndex != null && _mapTariffCategory )
			{
				DataPlugUserEntity lUser = (DataPlugUserEntity) args.CurrentEntity;

				// Assigned before the search, so the category is stored even when no slot matches.
				lUser.PriceCategory = DBUtils.Cast<short>(args.CurrentRow["TarifaPrecio"]);

				// A category of 0 or less leaves PriceIndex and the category name unchanged.
				if (lUser.PriceCategory > 0 && productPriceIndex != null)
				{
					// Takes the first slot whose converted index equals the category. For example,
					// if PriceHelper.GetPriceIndex maps slot 3's value to 2 and TarifaPrecio is 2,
					// PriceIndex becomes 3.
					for (int i = 0; i < 10; i++)
					{
						if (productPriceIndex[i] != null)
						{
							if (PriceHelper.GetPriceIndex((int)productPriceIndex[i]) == lUser.PriceCategory)
							{
								lUser.PriceIndex = i;
								lUser.Category1.Name = DBUtils.Cast<string>(args.CurrentRow["DescripcionTarifa"]);
								break;
							}
						}
					}
				}
			}

			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
		#endregion

		#region Méthodes publiques
		public override bool IsSerializable
		{
			get
			{
				return true;
			}
		}

		#endregion

		protected override Ox.Sys.OxServices.Contracts.IResult DoOnBeginCallBack(object sender, OxConnectorEntity.CallBack.IBeginMapEntityCallBackArgs args)
		{
			return Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		protected override void DoOnEndCallBack(object sender, OxConnectorEntity.CallBack.IEndMapEntityCallBackArgs args)
		{
		}
		#region Constructeurs
		public UserDefaultPriceCategoryCallBack(bool mapTariffCategory, int?[] productPriceIndex)
		{
			this.productPriceIndex = productPriceIndex;
			_mapTariffCategory = mapTariffCategory;
		}
		#endregion

		Ox.Sys.OxServices.Data.IOxdbProviderConnection ISageCallBack.Connection
		{
			set
			{
				connection = value;
			}
		}
	}
}

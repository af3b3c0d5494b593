/*
 * Carries a strikethrough-prices flag, set in the constructor and read back through
 * ShowStrikethrouhgPrices, alongside the user mapping. All three hooks return success without
 * reading the row or changing the entity. The connection received through ISageCallBack is stored
 * in a NonSerialized field. The flag itself is serialized with the object.
 */
namespace Ox.SageMuranoConnector.CallBackClass
{
	#region Références

	using System;

	using Ox.SageMuranoConnector.Helper;
	using Ox.CommonApplicationServices;
	using IxdeNia.Sys.Utils;
	using IxdeNia.Sys.ITCData.Data.ExpertSQL;
	using OxConnectorEntity.CallBack;
	using IxdeNia.Sys.ITCData.Utils;
	using Ox.WinApplicationServices.WinEntity;
	using Ox.SageConnector.CallBackClass;

	#endregion

	/// <summary>
	/// The id 1 passed to CallBackIdAttribute distinguishes this callback from others such as
	/// ItemQtyCallBack (5) and ItemTaxCallBack (6).
	/// </summary>
	[Serializable]
	[OxConnectorEntity.CallBack.CallBackIdAttribute(1)]
	public sealed class UserShowStrikethrouhghPricesCallBack : OxConnectorEntity.CallBack.AbstractMapEntityCallBack, ISageCallBack
	{
		#region Variables membres

		private bool _showStrikethrouhgPrices;
		[NonSerialized]
		private Ox.Sys.OxServices.Data.IOxdbProviderConnection connection;

		#endregion

		#region Properties

		public bool ShowStrikethrouhgPrices
		{
			get
			{
				return _showStrikethrouhgPrices;
			}
		}
		#endregion

		#region Méthodes privées

		#endregion

		#region Méthodes protected

		/// <summary>
		/// Leaves the current user entity unchanged for every row.
		/// </summary>
		protected override Ox.Sys.OxServices.Contracts.IResult DoOnCallBack(object sender, OxConnectorEntity.CallBack.IMapEntityCallBackArgs args)
		{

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
		public UserShowStrikethrouhghPricesCallBack(bool showStrikethrouhgPrices)
		{
			_showStrikethrouhgPrices = showStrikethrouhgPrices;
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

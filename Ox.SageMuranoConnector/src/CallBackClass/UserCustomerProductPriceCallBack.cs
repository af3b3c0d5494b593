/*
 * Carries one serialized flag for importing customer product prices, set only by the constructor
 * and exposed read-only. Its begin, per-row and end hooks do nothing and report success.
 */
using System;
using Ox.SageConnector.CallBackClass;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Helpers;
using OxConnectorEntity.CallBack;

namespace Ox.SageMuranoConnector.CallBackClass
{
	[Serializable]
	[CallBackId(1)]
	public sealed class UserCustomerProductPriceCallBack : AbstractMapEntityCallBack, ISageCallBack
	{
		/// <summary>
		/// This flag is serialized and has no setter, so it keeps its constructor value.
		/// </summary>
		private bool _importCustomerProductPrice;

		public bool ImportCustomerProductPrice => _importCustomerProductPrice;

		[NonSerialized]
		private IOxdbProviderConnection connection;

		/// <summary>
		/// Every row passes unchanged and returns OK.
		/// </summary>
		protected override IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args)
		{
			return ResultServiceHelper.NewResultOK();
		}

		public override bool IsSerializable => true;

		/// <summary>
		/// The connection is stored through the interface and is excluded from serialization.
		/// </summary>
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

		public UserCustomerProductPriceCallBack(bool importCustomerProductPrice)
		{
			_importCustomerProductPrice = importCustomerProductPrice;
		}
	}
}
